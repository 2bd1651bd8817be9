/*
 * WCF contract for payment modes. It lists them and looks one up by index or by name, with each
 * operation declared under two names.
 */
using System.Collections.Generic;
using System.ServiceModel;
using WebServices100.Model.DataContract;

namespace WebServices100.ServiceContracts.ServiceContract
{
    [ServiceContract]
    public interface IModeReglementService
    {
        [OperationContract]
        ModeReglement GetByIndice(short indice);

        [OperationContract]
        ModeReglement GetByName(string name);

        [OperationContract]
        List<ModeReglement> GetList();

        [OperationContract]
        List<ModeReglement> ModeReglements();

        /// <summary>
        /// Here the index arrives as a string named id, whereas GetByIndice takes a short.
        /// </summary>
        [OperationContract]
        ModeReglement ModeReglementsById(string id);

        [OperationContract]
        ModeReglement ModeReglementsName(string name);
    }
}
