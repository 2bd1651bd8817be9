/*
 * WCF contract for article families. It looks up one family by code and lists families by page, by
 * type or by criteria.
 */
using System.Collections.Generic;
using System.ServiceModel;
using WebServices100.Model.DataContract;

namespace WebServices100.ServiceContracts.ServiceContract
{
    [ServiceContract]
    public interface IFamilleService
    {
        [OperationContract]
        Famille FamillesCode(string code);

        [OperationContract]
        List<Famille> Familles(int pageNumber = 0, int rowsPerPage = 0);

        /// <summary>
        /// This takes the family type as a string and has no ordering, whereas GetByType takes a
        /// TypeFamille enum and a list of orders.
        /// </summary>
        [OperationContract]
        List<Famille> FamillesType(string typeFamille, int pageNumber = 0, int rowsPerPage = 0);

        [OperationContract]
        List<Famille> GetByType(TypeFamille typeFamille, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0);

        [OperationContract]
        Famille GetFamille(string code);

        [OperationContract]
        List<Famille> GetList(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0);
    }
}
