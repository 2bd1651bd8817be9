/*
 * WCF contract for periodicities. It lists them and looks one up by index, with both operations
 * declared under two names.
 */
using System.Collections.Generic;
using System.ServiceModel;
using WebServices100.Model.DataContract;

namespace WebServices100.ServiceContracts.ServiceContract
{
    [ServiceContract]
    public interface IPeriodiciteService
    {
        [OperationContract]
        List<Periodicite> GetList();

        [OperationContract]
        List<Periodicite> Periodicites();

        [OperationContract]
        Periodicite GetByIndice(short indice);

        /// <summary>
        /// Here the index arrives as a string, whereas GetByIndice takes a short.
        /// </summary>
        [OperationContract]
        Periodicite PeriodiciteIndice(string indice);
    }
}
