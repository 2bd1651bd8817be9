/*
 * WCF contract for delivery conditions. It offers a full list and single lookups by index or by
 * name, each exposed twice under different operation names.
 */
using System.Collections.Generic;
using System.ServiceModel;
using WebServices100.Model.DataContract;

namespace WebServices100.ServiceContracts.ServiceContract
{
    [ServiceContract]
    public interface IConditionLivraisonService
    {
        [OperationContract]
        List<ConditionLivraison> ConditionsLivraison();

        /// <summary>
        /// Here the index arrives as a string, while GetByIndice takes a short.
        /// </summary>
        [OperationContract]
        ConditionLivraison ConditionsLivraisonIndice(string indice);

        [OperationContract]
        ConditionLivraison ConditionsLivraisonName(string name);

        [OperationContract]
        ConditionLivraison GetByIndice(short indice);

        [OperationContract]
        ConditionLivraison GetByName(string name);

        [OperationContract]
        List<ConditionLivraison> GetList();
    }
}
