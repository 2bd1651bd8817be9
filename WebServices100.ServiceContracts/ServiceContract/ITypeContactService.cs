/*
 * Declares six WCF operations on contact types: lookup by index as a short or as a string, lookup
 * by name under two operation names, and the full list under two names.
 */
using System.Collections.Generic;
using System.ServiceModel;
using WebServices100.Model.DataContract;

namespace WebServices100.ServiceContracts.ServiceContract
{
    [ServiceContract]
    public interface ITypeContactService
    {
        [OperationContract]
        TypeContact TypesContact(string indice);

        [OperationContract]
        TypeContact GetByIndice(short indice);

        [OperationContract]
        TypeContact GetByName(string name);

        [OperationContract]
        TypeContact TypesContactName(string name);

        [OperationContract]
        List<TypeContact> GetList();

        [OperationContract]
        List<TypeContact> Types();
    }
}
