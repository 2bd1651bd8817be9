/*
 * Declares the WCF operations for accounting categories. There are three separate families,
 * purchase, sale and stock. Each family can be looked up by a short index or a name, or listed
 * whole. Each family is exposed twice: Get-prefixed operations take the index as Int16, and
 * CategoriesComptable operations take it as a string.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using WebServices100.Model.DataContract;

namespace WebServices100.ServiceContracts.ServiceContract
{
    [ServiceContract]
    public interface ICategorieComptableService
    {
        /// <summary>
        /// The index is Int16, the same type as short in the other contracts.
        /// </summary>
        [OperationContract]
        CategorieComptable GetByIndiceAchat(Int16 indice);

        [OperationContract]
        CategorieComptable GetByNameAchat(string name);

        [OperationContract]
        List<CategorieComptable> GetListAchat();

        [OperationContract]
        CategorieComptable GetByIndiceVente(Int16 indice);

        [OperationContract]
        CategorieComptable GetByNameVente(string name);

        [OperationContract]
        List<CategorieComptable> GetListVente();

        [OperationContract]
        CategorieComptable GetByIndiceStock(Int16 indice);

        [OperationContract]
        CategorieComptable GetByNameStock(string name);

        [OperationContract]
        List<CategorieComptable> GetListStock();

        /// <summary>
        /// String-index form of GetByIndiceAchat. The Vente and Stock operations below follow the
        /// same pattern.
        /// </summary>
        [OperationContract]
        CategorieComptable CategoriesComptableAchatIndice(string indice);

        [OperationContract]
        CategorieComptable CategoriesComptableAchatName(string name);

        [OperationContract]
        List<CategorieComptable> CategoriesComptableAchat();

        [OperationContract]
        CategorieComptable CategoriesComptableVenteIndice(string indice);

        [OperationContract]
        CategorieComptable CategoriesComptableVenteName(string name);

        [OperationContract]
        List<CategorieComptable> CategoriesComptableVente();

        [OperationContract]
        CategorieComptable CategoriesComptableStockIndice(string indice);

        [OperationContract]
        CategorieComptable CategoriesComptableStockName(string name);

        /// <summary>
        /// Stock list with no parameters, paired with GetListStock.
        /// </summary>
        [OperationContract]
        List<CategorieComptable> CategoriesComptableStock();
    }
}
