using System;
using System.Collections.Generic;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;

namespace WebServices100.Proxy
{
    /// <summary>
    /// Proxy for third-party contacts; each method is a direct pass-through to the channel.
    /// </summary>
    public class ContactTiersService : IContactTiersService
    {
      /// <summary>
      /// Fixed at construction; all calls on this instance share this channel.
      /// </summary>
      private IContactTiersService channel;

      public ContactTiersService()
      {
         this.channel = ClientHelper.Instance.CreateChannel<IContactTiersService>();
      }

      public ContactTiersService(string adresse)
      {
         // An empty token is sent when only an address is given.
         this.channel = ClientHelper.Instance.CreateChannel<IContactTiersService>(adresse,"");
      }

      public ContactTiersService(string adresse,string token)
      {
         this.channel = ClientHelper.Instance.CreateChannel<IContactTiersService>(adresse,token);
      }

      #region
      /// <summary>Retourne un contact tiers de la société</summary>
      /// <param name="numeroTiers">Numéro du tiers</param>
      /// <param name="idContact">Identifiant du contact</param>
      /// <returns>ContactTiers</returns>
      public ContactTiers GetContactTiers(string numeroTiers, int idContact)
      {
         return this.channel.GetContactTiers(numeroTiers, idContact);
      }

      /// <summary>Retourne un contact tiers de la société</summary>
      /// <param name="numclient">Numéro du tiers</param>
      /// <param name="id">Identifiant du contact</param>
      /// <returns>ContactTiers</returns>
      public ContactTiers ContactTiersList(string numclient, string id)
      {
         return this.channel.ContactTiersList(numclient, id);
      }

      /// <summary>Retourne la liste de contacts tiers de la société</summary>
      /// <returns>La liste des contacts tiers de la société</returns>
      public List<ContactTiers> GetList(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
      {
         return this.channel.GetList(criteria, orders, pageNumber, rowsPerPage);
      }

      /// <summary>Retourne la liste de contacts tiers de la société par le numero de tiers</summary>
      /// <param name="numeroTiers">Numero de tiers</param>
      /// <returns>La liste des contacts tiers de la société</returns>
      public List<ContactTiers> GetListByTiers(string numeroTiers, List<Order> orders = null)
      {
         return this.channel.GetListByTiers(numeroTiers, orders);
      }

      /// <summary>Retourne la liste de contacts tiers de la société par le numero de tiers</summary>
      /// <param name="numclient">Numero de tiers</param>
      /// <returns>La liste des contacts tiers de la société</returns>
      public List<ContactTiers> ContactTiersByTiers(string numclient)
      {
         return this.channel.ContactTiersByTiers(numclient);
      }

      /// <summary>Retourne le nombre de contact de tiers</summary>
      /// <returns>Le nombre de contacts de tiers</returns>
      public int GetCount(Criteria criteria = null)
      {
         return this.channel.GetCount(criteria);
      }

      /// <summary>Permet de créer un contact tiers de la société</summary>
      /// <param name="contact">Contact tiers</param>
      /// <returns>ContactTiers mis à jour</returns>
      public ContactTiers Insert(ContactTiers contact, Guid? guidCreateur = null)
      {
         return this.channel.Insert(contact, guidCreateur);
      }

      /// <summary>Permet de mettre à jour un contact tiers de la société</summary>
      /// <param name="contact">Contact tiers</param>
      /// <returns>ContactTiers mis à jour</returns>
      public ContactTiers Update(ContactTiers contact)
      {
         return this.channel.Update(contact);
      }

      /// <summary>Permet de supprimer un contact tiers de la société</summary>
      /// <param name="numeroTiers">Numéro du tiers.</param>
      /// <param name="idContact">Identifiant du contact</param>
      /// <returns>Résultat de la suppression (Si vrai, la suppression à réussie)</returns>
      public bool Delete(string numeroTiers, int idContact)
      {
         return this.channel.Delete(numeroTiers, idContact);
      }

      /// <summary>Retourne la liste de contacts tiers de la société</summary>
      /// <returns>La liste des contacts tiers de la société</returns>
      public List<ContactTiers> ContactsTiers(int pageNumber = 0, int rowsPerPage = 0)
      {
         return this.channel.ContactsTiers(pageNumber, rowsPerPage);
      }

      /// <returns>ContactTiers</returns>
      public ContactTiers CheckContactTiers(string numeroTiers, string contactName, string contactFirstName)
      {
         return this.channel.CheckContactTiers(numeroTiers, contactName, contactFirstName);
      }
      #endregion

   }
}
