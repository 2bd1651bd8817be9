using System.Collections.Generic;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;

namespace WebServices100.Proxy
{
   /// <summary>
   /// Client proxy that forwards every call unchanged to a channel built by ClientHelper; it adds
   /// no caching, validation or retry of its own.
   /// </summary>
   public class CalendrierService : ICalendrierService
   {
      /// <summary>
      /// Set once by whichever constructor ran and never reassigned, so every call on one instance
      /// goes to the same endpoint.
      /// </summary>
      private ICalendrierService channel;

      public CalendrierService()
      {
         // Without an address, the channel settings come from whatever defaults ClientHelper
         // applies.
         this.channel = ClientHelper.Instance.CreateChannel<ICalendrierService>();
      }

      public CalendrierService(string adresse)
      {
         // An empty token is passed here, so this overload and the two-argument one with "" open
         // the same kind of channel.
         this.channel = ClientHelper.Instance.CreateChannel<ICalendrierService>(adresse,"");
      }

      public CalendrierService(string adresse,string token)
      {
         this.channel = ClientHelper.Instance.CreateChannel<ICalendrierService>(adresse,token);
      }

      #region
      /// <summary>Retourne la liste des calendriers de la société</summary>
      /// <returns>La liste des calendriers de la société</returns>
      public List<Calendrier> Calendriers(int pageNumber = 0, int rowsPerPage = 0)
      {
         return this.channel.Calendriers(pageNumber, rowsPerPage);
      }

      /// <summary>Retourne un calendrier de la société</summary>
      /// <param name="idCalendrier">Identifiant du calendrier</param>
      /// <returns>Calendrier</returns>
      public Calendrier Get(string idCalendrier)
      {
         return this.channel.Get(idCalendrier);
      }

      /// <summary>Retourne un calendrier de la société</summary>
      /// <param name="idCalendrier">Identifiant du calendrier</param>
      /// <returns>Calendrier</returns>
      public Calendrier GetCalendrier(int idCalendrier)
      {
         return this.channel.GetCalendrier(idCalendrier);
      }


      /// <summary>Retourne la liste des calendriers de la société</summary>
      /// <returns>La liste des calendriers de la société</returns>
      public List<Calendrier> GetList(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
      {
         return this.channel.GetList(criteria, orders, pageNumber, rowsPerPage);
      }
      #endregion
   }
}
