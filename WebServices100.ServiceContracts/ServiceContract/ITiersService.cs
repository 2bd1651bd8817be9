/*
 * Declares the WCF operations on third parties: lookup by number, lists of all third parties or of
 * one kind (customers, suppliers, employees, others) with Criteria, Order and paging, a count,
 * payment conditions, and insert, update and delete. Each typed kind list has a companion list
 * taking only paging, and the single-kind lookups take the number as ctnum.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using WebServices100.Model.DataContract;

namespace WebServices100.ServiceContracts.ServiceContract
{
    [ServiceContract]
    public interface ITiersService
    {
        [OperationContract]
        Tiers GetTiers(string numeroTiers);

        [OperationContract]
        List<Tiers> GetList(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0);

        [OperationContract]
        List<Client> GetListClient(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0);

        [OperationContract]
        List<Fournisseur> GetListFournisseur(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0);

        [OperationContract]
        List<Salarie> GetListSalarie(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0);

        [OperationContract]
        List<AutresTiers> GetListAutresTiers(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0);

        /// <summary>
        /// Counts with the same optional Criteria the lists accept, but takes no Order or paging.
        /// </summary>
        [OperationContract]
        int GetCount(Criteria criteria = null);

        /// <summary>
        /// Takes a tiers number and a list of conditions and returns ReglementTiers entries;
        /// AppliquerModeleReglement instead takes a model id and returns nothing.
        /// </summary>
        [OperationContract]
        IList<ReglementTiers> DefinirConditionReglement(string numeroTiers, List<ConditionReglement> listConditionReglement, Guid? guidCreateur = null);

        [OperationContract]
        IList<ReglementTiers> GetConditionReglementByNumeroTiers(string numeroTiers);

        [OperationContract]
        IList<ReglementTiers> ConditionReglementByNumeroTiers(string numeroTiers);

        [OperationContract]
        void AppliquerModeleReglement(string numeroTiers, int idModeleReglement, Guid? guidCreateur = null);

        [OperationContract]
        Tiers Insert(Tiers tiers, Guid? guidCreateur = null);

        /// <summary>
        /// Update takes no creator Guid, unlike Insert.
        /// </summary>
        [OperationContract]
        Tiers Update(Tiers tiers);

        [OperationContract]
        bool Delete(string numeroTiers);

        [OperationContract]
        Client Clients(string ctnum);

        [OperationContract]
        Fournisseur Fournisseurs(string ctnum);

        [OperationContract]
        Salarie Salaries(string ctnum);

        [OperationContract]
        AutresTiers AutreTiers(string ctnum);

        [OperationContract]
        List<Client> ClientsList(int pageNumber = 0, int rowsPerPage = 0);

        [OperationContract]
        List<Fournisseur> FournisseursList(int pageNumber = 0, int rowsPerPage = 0);

        [OperationContract]
        List<Salarie> SalariesList(int pageNumber = 0, int rowsPerPage = 0);

        [OperationContract]
        List<AutresTiers> AutresTiersList(int pageNumber = 0, int rowsPerPage = 0);
    }
}
