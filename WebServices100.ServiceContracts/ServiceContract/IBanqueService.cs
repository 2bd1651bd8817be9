/*
 * Declares the WCF operations for banks. A bank is reachable both by its integer id and by its
 * abbreviation, for reads and for deletes. The list comes with criteria, sort orders and paging.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using WebServices100.Model.DataContract;

namespace WebServices100.ServiceContracts.ServiceContract
{
    [ServiceContract]
    public interface IBanqueService
    {
        [OperationContract]
        Banque BanquesAbrege(string abrege);

        [OperationContract]
        List<Banque> Banques(int pageNumber = 0, int rowsPerPage = 0);

        /// <summary>
        /// Two deletes, one by abbreviation and one by integer id, each returning a bool.
        /// </summary>
        [OperationContract]
        bool DeleteByAbrege(string abregeBanque);

        [OperationContract]
        bool DeleteById(int idBanque);

        [OperationContract]
        Banque GetByAbrege(string abrege);

        [OperationContract]
        List<Banque> GetList(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0);

        /// <summary>
        /// useSageProcess defaults to true and the creator guid to null.
        /// </summary>
        [OperationContract]
        Banque Insert(Banque banque, bool useSageProcess = true, Guid? guidCreateur = null);

        [OperationContract]
        Banque Update(Banque banque);

        [OperationContract]
        Banque GetById(int banqueId);
    }
}
