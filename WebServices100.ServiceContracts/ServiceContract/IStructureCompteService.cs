using System.Collections.Generic;
using System.ServiceModel;
using WebServices100.Model.DataContract;

namespace WebServices100.ServiceContracts.ServiceContract
{
    [ServiceContract]
    public interface IStructureCompteService
    {
        [OperationContract]
        List<StructureCompte> GetAll();

        [OperationContract]
        StructureCompte Get(StructureCompteBancaire structure);

        /// <summary>
        /// Takes the structure as a string, while Get takes a StructureCompteBancaire value.
        /// </summary>
        [OperationContract]
        StructureCompte StructureCompte(string structure);
    }
}
