using System.Collections.Generic;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;

namespace WebServices100.Proxy
{
    /// <summary>
    /// Proxy for contact services; offers lookup by index, by name and as a full list.
    /// </summary>
    public class ServiceContactService : IServiceContactService
    {
      private IServiceContactService channel;

      public ServiceContactService()
      {
         // Without an address, the channel uses whatever defaults ClientHelper applies.
         this.channel = ClientHelper.Instance.CreateChannel<IServiceContactService>();
      }

      public ServiceContactService(string adresse)
      {
         // Empty token when only an address is given.
         this.channel = ClientHelper.Instance.CreateChannel<IServiceContactService>(adresse,"");
      }

      public ServiceContactService(string adresse,string token)
      {
         this.channel = ClientHelper.Instance.CreateChannel<IServiceContactService>(adresse,token);
      }

      #region
      /// <summary>Retourne un service de la société</summary>
      /// <param name="indice">service</param>
      /// <returns>ServiceContact</returns>
      public ServiceContact GetByIndice(short indice)
      {
         return this.channel.GetByIndice(indice);
      }

      /// <summary>Retourne un service de la société</summary>
      /// <param name="indice">service</param>
      /// <returns>ServiceContact</returns>
      public ServiceContact ServicesContactIndice(string indice)
      {
         return this.channel.ServicesContactIndice(indice);
      }

      /// <summary>Retourne un service de la société</summary>
      /// <param name="name">service</param>
      /// <returns>ServiceContact</returns>
      public ServiceContact GetByName(string name)
      {
         return this.channel.GetByName(name);
      }

      /// <summary>Retourne un service de la société</summary>
      /// <param name="name">service</param>
      /// <returns>ServiceContact</returns>
      public ServiceContact ServicesContactName(string name)
      {
         return this.channel.ServicesContactName(name);
      }

      /// <summary>Retourne la liste des services de la société</summary>
      /// <returns>La liste des services de la société</returns>
      public List<ServiceContact> GetList()
      {
         return this.channel.GetList();
      }

      /// <summary>Retourne la liste des services de la société</summary>
      /// <returns>La liste des services de la société</returns>
      public List<ServiceContact> ServicesContact()
      {
         return this.channel.ServicesContact();
      }
      #endregion

   }
}
