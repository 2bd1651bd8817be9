/*
 * Declares four WCF operations on risks: two return the whole list, and two fetch one risk by
 * index, one taking a short and the other a string.
 */
using System.Collections.Generic;
using System.ServiceModel;
using WebServices100.Model.DataContract;

namespace WebServices100.ServiceContracts.ServiceContract
{
    [ServiceContract]
    public interface IRisqueService
    {
        [OperationContract]
        List<Risque> GetList();

        [OperationContract]
        List<Risque> Risques();

        [OperationContract]
        Risque GetByIndice(short indice);

        [OperationContract]
        Risque RisqueIndice(string indice);
    }
}
