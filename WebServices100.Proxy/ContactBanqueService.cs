/*
 * Wraps the remote bank contact contract in a local object. Each method passes its arguments
 * unchanged to one WCF channel, which ClientHelper creates in the constructor from configuration
 * or from an address and optional token. Each method returns whatever the channel returns,
 * including its exceptions on failure.
 */
namespace WebServices100.Proxy
{
using System;
using System.Collections.Generic;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;

    public class ContactBanqueService : WebServices100.ServiceContracts.ServiceContract.IContactBanqueService
    {
        /// <summary>
        /// Shared by every call on the instance, so all calls go to the same endpoint with the same
        /// token.
        /// </summary>
        private WebServices100.ServiceContracts.ServiceContract.IContactBanqueService channel;

        public ContactBanqueService()
        {
            this.channel = ClientHelper.Instance.CreateChannel<WebServices100.ServiceContracts.ServiceContract.IContactBanqueService>();
        }

        public ContactBanqueService(string adresse)
        {
            this.channel = ClientHelper.Instance.CreateChannel<WebServices100.ServiceContracts.ServiceContract.IContactBanqueService>(adresse);
        }

        public ContactBanqueService(string adresse, string token)
        {
            this.channel = ClientHelper.Instance.CreateChannel<WebServices100.ServiceContracts.ServiceContract.IContactBanqueService>(adresse, token);
        }

        public System.Collections.Generic.List<WebServices100.Model.DataContract.ContactBanque> ContactsBanque(int pageNumber = 0, int rowsPerPage = 0)
        {
            return this.channel.ContactsBanque(pageNumber, rowsPerPage);
        }

        /// <summary>
        /// The bank id is a string here and an int in GetListByBanque. Which method a caller uses
        /// decides the remote operation, and only GetListByBanque accepts orders.
        /// </summary>
        public System.Collections.Generic.List<WebServices100.Model.DataContract.ContactBanque> ContactsBanqueByIdBanque(string idBanque)
        {
            return this.channel.ContactsBanqueByIdBanque(idBanque);
        }

        /// <summary>
        /// Takes the contact id only; unlike the deletes of the other proxies, it sends no user
        /// guid.
        /// </summary>
        public bool Delete(int idContact)
        {
            return this.channel.Delete(idContact);
        }

        public WebServices100.Model.DataContract.ContactBanque GetContactBanque(int idContact)
        {
            return this.channel.GetContactBanque(idContact);
        }

        /// <summary>
        /// The default null criteria is sent as null; callers can pass the same criteria to
        /// GetCount and GetList.
        /// </summary>
        public int GetCount(WebServices100.Model.DataContract.Criteria criteria = null)
        {
            return this.channel.GetCount(criteria);
        }

        public System.Collections.Generic.List<WebServices100.Model.DataContract.ContactBanque> GetList(WebServices100.Model.DataContract.Criteria criteria = null, System.Collections.Generic.List<WebServices100.Model.DataContract.Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            return this.channel.GetList(criteria, orders, pageNumber, rowsPerPage);
        }

        public System.Collections.Generic.List<WebServices100.Model.DataContract.ContactBanque> GetListByBanque(int idBanque, System.Collections.Generic.List<WebServices100.Model.DataContract.Order> orders = null)
        {
            return this.channel.GetListByBanque(idBanque, orders);
        }

        public WebServices100.Model.DataContract.ContactBanque Insert(WebServices100.Model.DataContract.ContactBanque contact, System.Nullable<System.Guid> guidCreateur = null)
        {
            return this.channel.Insert(contact, guidCreateur);
        }

        /// <summary>
        /// Insert forwards guidCreateur, but Update sends the contact alone.
        /// </summary>
        public WebServices100.Model.DataContract.ContactBanque Update(WebServices100.Model.DataContract.ContactBanque contact)
        {
            return this.channel.Update(contact);
        }
    }
}
