using System.Collections.Generic;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;

namespace WebServices100.Proxy
{
    /// <summary>
    /// Proxy for contact types, looked up by index, by name or as a full list.
    /// </summary>
    public class TypeContactService : ITypeContactService
    {
      private ITypeContactService channel;

      public TypeContactService()
      {
         // Without an address, the channel uses whatever defaults ClientHelper applies.
         this.channel = ClientHelper.Instance.CreateChannel<ITypeContactService>();
      }

      public TypeContactService(string adresse)
      {
         // Empty token when only an address is given.
         this.channel = ClientHelper.Instance.CreateChannel<ITypeContactService>(adresse,"");
      }

      public TypeContactService(string adresse,string token)
      {
         this.channel = ClientHelper.Instance.CreateChannel<ITypeContactService>(adresse,token);
      }

      #region
      /// <summary>Retourne un type de contact de la société</summary>
      /// <param name="indice">typecontact</param>
      /// <returns>TypeContact</returns>
      public TypeContact TypesContact(string indice)
      {
         return this.channel.TypesContact(indice);
      }

      /// <summary>Retourne un type de contact de la société</summary>
      /// <param name="indice">typecontact</param>
      /// <returns>TypeContact</returns>
      public TypeContact GetByIndice(short indice)
      {
         return this.channel.GetByIndice(indice);
      }

      /// <summary>Retourne un type de contact de la société</summary>
      /// <param name="name">typecontact</param>
      /// <returns>TypeContact</returns>
      public TypeContact GetByName(string name)
      {
         return this.channel.GetByName(name);
      }

      /// <summary>Retourne un type de contact de la société</summary>
      /// <param name="name">typecontact</param>
      /// <returns>TypeContact</returns>
      public TypeContact TypesContactName(string name)
      {
         return this.channel.TypesContactName(name);
      }

      /// <summary>Retourne la liste des types de contact de la société</summary>
      /// <returns>La liste des types de contact de la société</returns>
      public List<TypeContact> GetList()
      {
         return this.channel.GetList();
      }

      /// <summary>Retourne la liste des types de contact de la société</summary>
      /// <returns>La liste des types de contact de la société</returns>
      public List<TypeContact> Types()
      {
         return this.channel.Types();
      }
      #endregion

   }
}
