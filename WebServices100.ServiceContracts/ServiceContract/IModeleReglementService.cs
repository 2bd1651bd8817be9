/*
 * WCF contract for payment templates. It lists them and looks one up by index or by name, with
 * each operation declared under two names.
 */
using System.Collections.Generic;
using System.ServiceModel;
using WebServices100.Model.DataContract;

namespace WebServices100.ServiceContracts.ServiceContract
{
    [ServiceContract]
    public interface IModeleReglementService
    {
        /// <summary>
        /// The index is an int here, unlike the short indexes used by the other reference-data
        /// contracts.
        /// </summary>
        [OperationContract]
        ModeleReglement GetByIndice(int indice);

        [OperationContract]
        ModeleReglement ModelesReglementIndice(string indice);

        [OperationContract]
        ModeleReglement GetByName(string name);

        [OperationContract]
        ModeleReglement ModelesReglementName(string name);

        [OperationContract]
        List<ModeleReglement> GetList();

        [OperationContract]
        List<ModeleReglement> ModelesReglement();
    }
}
