/*
 * Declares the WCF operations on revision-register entries: delete by entry id, a list with
 * optional Criteria, Order and paging, insert with an optional nullable creator Guid, and a single
 * lookup that takes the entry id as a string where Delete takes an int.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using WebServices100.Model.DataContract;

namespace WebServices100.ServiceContracts.ServiceContract
{
    [ServiceContract]
    public interface IRegistreRevisionService
    {
        [OperationContract]
        bool Delete(int idEcriture);

        [OperationContract]
        List<RegistreRevision> GetList(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0);

        [OperationContract]
        RegistreRevision Insert(RegistreRevision registreRevision, Guid? guidCreateur = null);

        [OperationContract]
        RegistreRevision RegistreRevision(string idEcriture);
    }
}
