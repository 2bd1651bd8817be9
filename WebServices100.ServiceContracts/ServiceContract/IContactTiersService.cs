/*
 * WCF contract for contacts that belong to a third party. A contact is addressed by the third
 * party's number plus a contact id. The contract offers listing, counting, insert, update and
 * delete, and a lookup of a contact by name and first name within one third party.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using WebServices100.Model.DataContract;

namespace WebServices100.ServiceContracts.ServiceContract
{
    [ServiceContract]
    public interface IContactTiersService
    {
        [OperationContract]
        ContactTiers GetContactTiers(string numeroTiers, int idContact);

        /// <summary>
        /// This matches GetContactTiers but with both keys as strings; the contact id in particular
        /// is a string here rather than an int.
        /// </summary>
        [OperationContract]
        ContactTiers ContactTiersList(string numclient, string id);

        [OperationContract]
        List<ContactTiers> GetList(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0);

        [OperationContract]
        List<ContactTiers> GetListByTiers(string numeroTiers, List<Order> orders = null);

        /// <summary>
        /// This is the string-only listing for one third party; GetListByTiers also accepts an
        /// ordering.
        /// </summary>
        [OperationContract]
        List<ContactTiers> ContactTiersByTiers(string numclient);

        [OperationContract]
        int GetCount(Criteria criteria = null);

        [OperationContract]
        ContactTiers Insert(ContactTiers contact, Guid? guidCreateur = null);

        [OperationContract]
        ContactTiers Update(ContactTiers contact);

        /// <summary>
        /// Deletion needs both the third-party number and the contact id, the same pair
        /// GetContactTiers uses.
        /// </summary>
        [OperationContract]
        bool Delete(string numeroTiers, int idContact);

        [OperationContract]
        List<ContactTiers> ContactsTiers(int pageNumber = 0, int rowsPerPage = 0);

        /// <summary>
        /// It returns a single ContactTiers, found from the third-party number together with the
        /// contact's name and first name.
        /// </summary>
        [OperationContract]
        ContactTiers CheckContactTiers(string numeroTiers, string contactName, string contactFirstName);
    }
}
