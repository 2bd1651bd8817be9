/*
 * WCF contract listing countries, with one list operation exposed under two names and no input.
 */
using System.Collections.Generic;
using System.ServiceModel;
using WebServices100.Model.DataContract;

namespace WebServices100.ServiceContracts.ServiceContract
{
    [ServiceContract]
    public interface IPaysService
    {
        [OperationContract]
        List<Pays> GetList();

        [OperationContract]
        List<Pays> PaysList();
    }
}
