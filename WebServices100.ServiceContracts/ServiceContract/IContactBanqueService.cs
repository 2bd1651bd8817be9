/*
 * WCF contract for bank contacts. It covers paged, criteria-based and per-bank listing, a count,
 * single lookup by contact id, and insert, update and delete.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using WebServices100.Model.DataContract;

namespace WebServices100.ServiceContracts.ServiceContract
{
    [ServiceContract]
    public interface IContactBanqueService
    {
        [OperationContract]
        List<ContactBanque> ContactsBanque(int pageNumber = 0, int rowsPerPage = 0);

        /// <summary>
        /// This takes the bank id as a string, whereas GetListByBanque takes an int and also
        /// accepts an ordering.
        /// </summary>
        [OperationContract]
        List<ContactBanque> ContactsBanqueByIdBanque(string idBanque);

        [OperationContract]
        bool Delete(int idContact);

        [OperationContract]
        ContactBanque GetContactBanque(int idContact);

        /// <summary>
        /// It accepts the same Criteria type as GetList, so one criteria object can be passed to
        /// both operations.
        /// </summary>
        [OperationContract]
        int GetCount(Criteria criteria = null);

        [OperationContract]
        List<ContactBanque> GetList(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0);

        [OperationContract]
        List<ContactBanque> GetListByBanque(int idBanque, List<Order> orders = null);

        [OperationContract]
        ContactBanque Insert(ContactBanque contact, Guid? guidCreateur = null);

        [OperationContract]
        ContactBanque Update(ContactBanque contact);
    }
}
