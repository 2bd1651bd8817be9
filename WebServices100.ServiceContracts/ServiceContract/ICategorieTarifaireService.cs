/*
 * Declares the WCF operations for pricing categories: lookup by short index or by name, and the
 * full list, each in two forms.
 */
using System.Collections.Generic;
using System.ServiceModel;
using WebServices100.Model.DataContract;

namespace WebServices100.ServiceContracts.ServiceContract
{
    [ServiceContract]
    public interface ICategorieTarifaireService
    {
        [OperationContract]
        List<CategorieTarifaire> CategorieTarifaires();

        /// <summary>
        /// Takes the index as a string, where GetByIndice takes a short.
        /// </summary>
        [OperationContract]
        CategorieTarifaire CategorieTarifairesIndice(string indice);

        [OperationContract]
        CategorieTarifaire CategorieTarifairesName(string name);

        [OperationContract]
        CategorieTarifaire GetByIndice(short indice);

        [OperationContract]
        CategorieTarifaire GetByName(string name);

        [OperationContract]
        List<CategorieTarifaire> GetList();
    }
}
