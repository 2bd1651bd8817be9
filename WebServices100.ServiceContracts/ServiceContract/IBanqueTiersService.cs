/*
 * Declares the WCF operations for a third party's bank accounts. Each account has an integer id,
 * and lists come per tiers number or by criteria with paging.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using WebServices100.Model.DataContract;

namespace WebServices100.ServiceContracts.ServiceContract
{
    [ServiceContract]
    public interface IBanqueTiersService
    {
        /// <summary>
        /// Same filter as GetListBanqueTiers, which takes the same tiers number.
        /// </summary>
        [OperationContract]
        List<BanqueTiers> BanquesTiersByNum(string numeroTiers);

        [OperationContract]
        List<BanqueTiers> BanquesTiers(int pageNumber = 0, int rowsPerPage = 0);

        /// <summary>
        /// The flag, false by default, asks for the first remaining bank to become principal when
        /// the deleted one was principal. The user guid defaults to null.
        /// </summary>
        [OperationContract]
        bool Delete(int id, bool setFirstBanqueAsPrincipaleSiPrincipaleSupprimee = false, Guid? guidUtilisateur = null);

        [OperationContract]
        List<BanqueTiers> GetList(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0);

        [OperationContract]
        List<BanqueTiers> GetListBanqueTiers(string numeroTiers);

        [OperationContract]
        BanqueTiers GetById(int id);

        [OperationContract]
        BanqueTiers Insert(BanqueTiers banqueTiers, Guid? guidCreateur = null);

        [OperationContract]
        BanqueTiers Update(BanqueTiers banqueTiers, Guid? guidUtilisateur = null);
    }
}
