using System.Collections.Generic;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;

namespace WebServices100.Proxy
{
    /// <summary>
    /// Proxy for periodicities; the constructors that take an address open a streamed channel.
    /// </summary>
    public class PeriodiciteService : IPeriodiciteService
    {
      private IPeriodiciteService channel;

      public PeriodiciteService()
      {
         // The parameterless constructor uses a non-streamed channel.
         this.channel = ClientHelper.Instance.CreateChannel<IPeriodiciteService>();
      }

      public PeriodiciteService(string adresse)
      {
         // Streamed channel with an empty token, although no method here returns a Stream.
         this.channel = ClientHelper.Instance.CreateChannelStreamed<IPeriodiciteService>(adresse,"");
      }

      public PeriodiciteService(string adresse,string token)
      {
         this.channel = ClientHelper.Instance.CreateChannelStreamed<IPeriodiciteService>(adresse,token);
      }

      #region
      /// <summary>Retourne la liste des périodicités de la société</summary>
      /// <returns>La liste des périodicités de la société</returns>
      public List<Periodicite> GetList()
      {
         return this.channel.GetList();
      }

      /// <summary>Retourne la liste des périodicités de la société</summary>
      /// <returns>La liste des périodicités de la société</returns>
      public List<Periodicite> Periodicites()
      {
         return this.channel.Periodicites();
      }


      /// <summary>Retourne une périodicité de la société</summary>
      /// <param name="indice">periodicite</param>
      /// <returns>Périodicité</returns>
      public Periodicite GetByIndice(short indice)
      {
         return this.channel.GetByIndice(indice);
      }

      /// <summary>Retourne une périodicité de la société</summary>
      /// <param name="indice">periodicite</param>
      /// <returns>Périodicité</returns>
      public Periodicite PeriodiciteIndice(string indice)
      {
         return this.channel.PeriodiciteIndice(indice);
      }
      #endregion

   }
}
