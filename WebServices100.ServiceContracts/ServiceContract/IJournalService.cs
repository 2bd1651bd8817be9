/*
 * WCF contract for accounting journals. It fetches one journal by code and lists journals by page
 * or by criteria and ordering.
 */
using System.Collections.Generic;
using System.ServiceModel;
using WebServices100.Model.DataContract;

namespace WebServices100.ServiceContracts.ServiceContract
{
    [ServiceContract]
    public interface IJournalService
    {
        [OperationContract]
        Journal GetJournal(string code);

        [OperationContract]
        System.Collections.Generic.List<Journal> GetList(Criteria criteria = null, System.Collections.Generic.List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0);

        /// <summary>
        /// The signature of JournauxCode is identical to that of GetJournal; the two differ only in
        /// operation name.
        /// </summary>
        [OperationContract]
        Journal JournauxCode(string code);

        [OperationContract]
        System.Collections.Generic.List<Journal> Journaux(int pageNumber = 0, int rowsPerPage = 0);
    }
}
