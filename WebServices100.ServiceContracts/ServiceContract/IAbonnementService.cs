/*
 * Declares the WCF operations for subscriptions. They list subscriptions with criteria, sort
 * orders and paging, and read one subscription's header, lines, periods and payment terms. They
 * also insert and update these. Several reads come in pairs: one takes typed ids and one takes the
 * id as a string. Both are exposed as separate operations under distinct names.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using WebServices100.Model.DataContract;

namespace WebServices100.ServiceContracts.ServiceContract
{
    [ServiceContract]
    public interface IAbonnementService
    {
        /// <summary>
        /// All four parameters are optional. A caller may filter, sort and page together or omit
        /// any of them.
        /// </summary>
        [OperationContract]
        IList<Abonnement> GetAbonnementList(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0);

        /// <summary>
        /// Paging only, with no criteria or sort orders.
        /// </summary>
        [OperationContract]
        IList<Abonnement> AbonnementList(int pageNumber = 0, int rowsPerPage = 0);

        [OperationContract]
        Abonnement GetAbonnementById(int idAbonnement);

        [OperationContract]
        IList<Abonnement> GetModeleAbonnementListByTypeTiers(AbonnementTypeTiers abonnementTypeTiers);

        /// <summary>
        /// Takes the tiers type as a string, where GetModeleAbonnementListByTypeTiers takes the
        /// AbonnementTypeTiers enum.
        /// </summary>
        [OperationContract]
        IList<Abonnement> ModelesAbonnementByTypeTiers(string abonnementTypeTiers);

        /// <summary>
        /// Creates a subscription, its header and its lines in one call and returns an int. The
        /// creator guid and insert parameters default to null.
        /// </summary>
        [OperationContract]
        int Insert(Abonnement abonnement, AbonnementEntete entete, List<AbonnementLigne> ligneList, System.Guid? guidCreateur = null, ParametresInsertAbonnement paramInsert = null);

        [OperationContract]
        AbonnementEntete GetEnteteByIdAbonnement(int idAbonnement);

        /// <summary>
        /// String-id form of GetEnteteByIdAbonnement, which takes an int.
        /// </summary>
        [OperationContract]
        AbonnementEntete EnteteAbonnementByIdAbonnement(string idAbonnement);

        [OperationContract]
        IList<AbonnementLigne> GetListAbonnementLigneByIdAbonnement(int idAbonnement);

        [OperationContract]
        IList<AbonnementLigne> ListAbonnementLigneByIdAbonnement(string idAbonnement);

        [OperationContract]
        IList<MotifResiliation> GetMotifResiliationList();

        [OperationContract]
        IList<AbonnementPeriode> GetHistoriqueByIdAbonnement(int idAbonnement);

        [OperationContract]
        IList<AbonnementPeriode> HistoriqueByIdAbonnement(string idAbonnement);

        /// <summary>
        /// Takes the whole list of payment terms for one subscription and returns a list of the
        /// same type.
        /// </summary>
        [OperationContract]
        IList<ConditionReglement> DefinirConditionReglement(int idAbonnement, List<ConditionReglement> listConditionReglement);

        [OperationContract]
        IList<ConditionReglement> GetConditionReglementByIdAbonnement(int idAbonnement);

        [OperationContract]
        IList<ConditionReglement> ConditionReglementByIdAbonnement(string idAbonnement);

        [OperationContract]
        Abonnement Update(Abonnement abonnement, ParametresUpdateAbonnement paramUpdate = null);

        /// <summary>
        /// Updates lines only. The user guid is optional and defaults to null.
        /// </summary>
        [OperationContract]
        void UpdateLignesAbonnement(List<AbonnementLigne> lignes, System.Guid? guidUtilisateur = null);

        [OperationContract]
        AbonnementEntete UpdateEnteteAbonnement(AbonnementEntete entete, System.Guid? guidUtilisateur = null);

        /// <summary>
        /// Receives a subscription id and a list of periods and returns nothing.
        /// </summary>
        [OperationContract]
        void DefinirHistorique(int idAbonnement, List<AbonnementPeriode> periodes);

        /// <summary>
        /// Deletes periods by their own ids, not by subscription id.
        /// </summary>
        [OperationContract]
        void DeleteAbonnementsPeriodes(List<int> idPeriodeAbonnementList);

        /// <summary>
        /// Unlike Insert, guidCreateur has no default here, so direct callers of this interface
        /// must pass it, even as null.
        /// </summary>
        [OperationContract]
        void InsertLignes(List<AbonnementLigne> lignes, System.Guid? guidCreateur);
    }
}
