/*
 * Declares the WCF operations for a third party's delivery addresses. They read one address or
 * lists, count, insert, update, delete and check an address. An address is addressed by the tiers
 * number with an integer address id.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using WebServices100.Model.DataContract;

namespace WebServices100.ServiceContracts.ServiceContract
{
    [ServiceContract]
    public interface IAdresseLivraisonService
    {
        [OperationContract]
        AdresseLivraison GetAdresseLivraison(string numeroTiers, int idAdresse);

        /// <summary>
        /// Same lookup as GetAdresseLivraison, with both keys passed as strings.
        /// </summary>
        [OperationContract]
        AdresseLivraison AdresseLivraisonById(string ctnum, string id);

        [OperationContract]
        List<AdresseLivraison> GetList(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0);

        [OperationContract]
        List<AdresseLivraison> GetListByTiers(string numeroTiers, List<Order> orders = null);

        /// <summary>
        /// Takes only the tiers number, with no sort orders, unlike GetListByTiers.
        /// </summary>
        [OperationContract]
        List<AdresseLivraison> AdresseLivraisons(string ctnum);

        [OperationContract]
        int GetCount(Criteria criteria = null);

        [OperationContract]
        AdresseLivraison Insert(AdresseLivraison adresse, Guid? guidCreateur = null);

        [OperationContract]
        AdresseLivraison Update(AdresseLivraison adresse);

        /// <summary>
        /// Takes the same two keys as GetAdresseLivraison and returns a bool.
        /// </summary>
        [OperationContract]
        bool Delete(string numeroTiers, int idAdresse);

        [OperationContract]
        List<AdresseLivraison> AdresseLivraisonList(int pageNumber = 0, int rowsPerPage = 0);

        /// <summary>
        /// Keyed by tiers number and label instead of the integer address id.
        /// </summary>
        [OperationContract]
        AdresseLivraison CheckAdresseLivraison(string numeroTiers, string intitule);
    }
}
