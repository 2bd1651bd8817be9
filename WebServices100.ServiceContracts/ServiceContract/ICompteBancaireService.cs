/*
 * WCF contract for bank accounts. It lists them by page, by bank or by criteria, fetches one by
 * numeric id or by abbreviation, and inserts, updates or deletes them. The nullable Guid
 * parameters default to null for callers compiled against this interface.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using WebServices100.Model.DataContract;

namespace WebServices100.ServiceContracts.ServiceContract
{
    [ServiceContract]
    public interface ICompteBancaireService
    {
        /// <summary>
        /// This takes the bank id as a string, whereas GetListByBanque takes an int; both return a
        /// list of CompteBancaire.
        /// </summary>
        [OperationContract]
        List<CompteBancaire> ComptesBancaireByBanque(string idBanque);

        [OperationContract]
        List<CompteBancaire> ComptesBancaire(int pageNumber = 0, int rowsPerPage = 0);

        /// <summary>
        /// The success or failure of the delete is reported as a bool rather than a returned
        /// entity.
        /// </summary>
        [OperationContract]
        bool Delete(int idCompteBancaire, Guid? guidUtilisateur = null);

        [OperationContract]
        List<CompteBancaire> GetList(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0);

        [OperationContract]
        List<CompteBancaire> GetListByBanque(int idBanque);

        [OperationContract]
        CompteBancaire GetById(int idCompteBancaire);

        [OperationContract]
        CompteBancaire GetByAbrege(string abrege);

        [OperationContract]
        CompteBancaire Insert(CompteBancaire compteBancaire, Guid? guidCreateur = null);

        [OperationContract]
        CompteBancaire Update(CompteBancaire compteBancaire, Guid? guidUtilisateur = null);
    }
}
