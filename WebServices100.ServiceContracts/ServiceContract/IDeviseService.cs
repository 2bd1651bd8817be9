/*
 * WCF contract for currencies. It has two list operations and two single lookups, one keyed by a
 * short index and one by a string id.
 */
using System.Collections.Generic;
using System.ServiceModel;
using WebServices100.Model.DataContract;

namespace WebServices100.ServiceContracts.ServiceContract
{
    [ServiceContract]
    public interface IDeviseService
    {
        [OperationContract]
        Devise GetByIndice(short indice);

        [OperationContract]
        Devise DevisesById(string id);

        [OperationContract]
        List<Devise> GetList();

        [OperationContract]
        List<Devise> Devises();
    }
}
