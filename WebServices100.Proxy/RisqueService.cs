using System.Collections.Generic;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;

namespace WebServices100.Proxy
{
    /// <summary>
    /// Proxy for risks; same constructor pattern as the periodicity proxy.
    /// </summary>
    public class RisqueService : IRisqueService
    {
      private IRisqueService channel;

      public RisqueService()
      {
         this.channel = ClientHelper.Instance.CreateChannel<IRisqueService>();
      }

      public RisqueService(string adresse)
      {
         // Streamed channel with an empty token, though every result here is a list or a single
         // object.
         this.channel = ClientHelper.Instance.CreateChannelStreamed<IRisqueService>(adresse,"");
      }

      public RisqueService(string adresse,string token)
      {
         this.channel = ClientHelper.Instance.CreateChannelStreamed<IRisqueService>(adresse,token);
      }

      #region
      /// <summary>Retourne la liste des risques de la société</summary>
      /// <returns>La liste des risques de la société</returns>
      public List<Risque> GetList()
      {
         return this.channel.GetList();
      }

      /// <summary>Retourne la liste des risques de la société</summary>
      /// <returns>La liste des risques de la société</returns>
      public List<Risque> Risques()
      {
         return this.channel.Risques();
      }


      /// <summary>Retourne un risque de la société</summary>
      /// <param name="indice">risque</param>
      /// <returns>Risque</returns>
      public Risque GetByIndice(short indice)
      {
         return this.channel.GetByIndice(indice);
      }

      /// <summary>Retourne un risque de la société</summary>
      /// <param name="indice">risque</param>
      /// <returns>Risque</returns>
      public Risque RisqueIndice(string indice)
      {
         return this.channel.RisqueIndice(indice);
      }
      #endregion

   }
}
