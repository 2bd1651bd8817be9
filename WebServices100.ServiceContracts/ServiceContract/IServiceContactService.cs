/*
 * Declares six WCF operations on contact services: lookup by index, taken as a short in
 * GetByIndice and as a string in ServicesContactIndice, lookup by name under two operation names,
 * and the full list under two names.
 */
using System.Collections.Generic;
using System.ServiceModel;
using WebServices100.Model.DataContract;

namespace WebServices100.ServiceContracts.ServiceContract
{
    [ServiceContract]
    public interface IServiceContactService
    {
        [OperationContract]
        ServiceContact GetByIndice(short indice);

        [OperationContract]
        ServiceContact ServicesContactIndice(string indice);

        [OperationContract]
        ServiceContact GetByName(string name);

        [OperationContract]
        ServiceContact ServicesContactName(string name);

        [OperationContract]
        List<ServiceContact> GetList();

        [OperationContract]
        List<ServiceContact> ServicesContact();
    }
}
