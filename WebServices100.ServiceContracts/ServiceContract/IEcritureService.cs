/*
 * WCF contract for accounting entries and their analytic breakdowns. It lists entries by account,
 * journal or third party, with optional period, ordering, paging and analytic inclusion. It
 * inserts single entries, lists of entries or grouped pieces, finds the last piece number of a
 * journal, letters entries and updates free-information fields. Most queries also exist as
 * string-only variants.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using WebServices100.Model.DataContract;

namespace WebServices100.ServiceContracts.ServiceContract
{
    [ServiceContract]
    public interface IEcritureService
    {
        /// <summary>
        /// Analytic lines are deleted either for a whole entry or for one plan of that entry; both
        /// report the outcome as a bool.
        /// </summary>
        [OperationContract]
        bool DeleteAnalytique(int idEcriture);

        [OperationContract]
        bool DeleteAnalytiqueByPlan(int idEcriture, int idPlanAnalytique);

        /// <summary>
        /// Ids in these analytic operations arrive as strings, whereas GetListAnalytique and its
        /// siblings take ints.
        /// </summary>
        [OperationContract]
        System.Collections.Generic.List<EcritureAnalytique> EcritureAnalytiques(string idEcriture);

        [OperationContract]
        System.Collections.Generic.List<EcritureAnalytique> EcritureAnalytiquesPlan(string idEcriture, string idPlanAnalytique);

        [OperationContract]
        System.Collections.Generic.List<EcritureAnalytique> EcritureAnalytiquesSection(string idPlanAnalytique, string section);

        /// <summary>
        /// The "WithAnalytiques" variants pair with the plain ones and differ only in name, so what
        /// each includes depends on the implementation.
        /// </summary>
        [OperationContract]
        System.Collections.Generic.List<Ecriture> Ecritures();

        [OperationContract]
        System.Collections.Generic.List<Ecriture> EcrituresWithAnalytiques();

        [OperationContract]
        Ecriture EcrituresById(string id);

        [OperationContract]
        Ecriture EcrituresWithAnalytiquesById(string id);

        [OperationContract]
        System.Collections.Generic.List<Ecriture> EcrituresCompte(string compteGeneral);

        [OperationContract]
        System.Collections.Generic.List<Ecriture> EcrituresCompteWithAnalytiques(string compteGeneral);

        [OperationContract]
        System.Collections.Generic.List<Ecriture> EcrituresJournal(string codeJournal);

        [OperationContract]
        System.Collections.Generic.List<Ecriture> EcrituresJournalWithAnalytiques(string codeJournal);

        [OperationContract]
        System.Collections.Generic.List<Ecriture> EcrituresTiers(string numeroTiers);

        /// <summary>
        /// Analytic lines are opt-in; they are left out unless includeEcrituresAnalytiques is set
        /// to true.
        /// </summary>
        [OperationContract]
        Ecriture GetEcriture(int id, bool includeEcrituresAnalytiques = false);

        /// <summary>
        /// The period defaults to null, and the include flag sits last, so a C# caller must supply
        /// or name every earlier parameter to set it.
        /// </summary>
        [OperationContract]
        System.Collections.Generic.List<Ecriture> GetEcrituresByCompteGeneral(string compteGeneral, Periode periode = null, System.Collections.Generic.List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0, bool includeEcrituresAnalytiques = false);

        [OperationContract]
        System.Collections.Generic.List<Ecriture> GetEcrituresByJournal(string codeJournal, Periode periode = null, System.Collections.Generic.List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0, bool includeEcrituresAnalytiques = false);

        /// <summary>
        /// Unlike the account and journal variants, this one has no includeEcrituresAnalytiques
        /// parameter.
        /// </summary>
        [OperationContract]
        System.Collections.Generic.List<Ecriture> GetEcrituresByTiers(string numeroTiers, Periode periode = null, System.Collections.Generic.List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0);

        /// <summary>
        /// This takes the journal code and a DateTime and returns the piece as a string; LastPiece
        /// takes the date as a string.
        /// </summary>
        [OperationContract]
        string GetLastPiece(string codeJournal, System.DateTime date);

        [OperationContract]
        System.Collections.Generic.List<EcritureAnalytique> GetListAnalytique(int idEcriture);

        [OperationContract]
        System.Collections.Generic.List<EcritureAnalytique> GetListAnalytiqueByPlan(int idEcriture, int idPlanAnalytique);

        [OperationContract]
        System.Collections.Generic.List<EcritureAnalytique> GetListAnalytiqueBySection(int idPlanAnalytique, string section);

        [OperationContract]
        System.Collections.Generic.List<Ecriture> GetListEcritures(Criteria criteria = null, System.Collections.Generic.List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0, bool includeEcrituresAnalytiques = false);

        /// <summary>
        /// Analytic inserts report a bool, while entry inserts return the entries.
        /// </summary>
        [OperationContract]
        bool InsertAnalytiques(System.Collections.Generic.List<EcritureAnalytique> list, System.Nullable<System.Guid> guidCreateur = null);

        [OperationContract]
        System.Collections.Generic.List<Ecriture> InsertEcritures(System.Collections.Generic.List<Ecriture> list, System.Nullable<System.Guid> guidCreateur = null);

        /// <summary>
        /// This takes a list of lists of entries and returns a list of lists.
        /// </summary>
        [OperationContract]
        System.Collections.Generic.List<System.Collections.Generic.List<Ecriture>> InsertPieces(System.Collections.Generic.List<System.Collections.Generic.List<Ecriture>> pieceList, System.Nullable<System.Guid> guidCreateur = null);

        /// <summary>
        /// It takes one Ecriture but returns a list of Ecriture. useSageProcess defaults to true.
        /// </summary>
        [OperationContract]
        System.Collections.Generic.List<Ecriture> InsertPiece(Ecriture ecriture, bool useSageProcess = true, System.Nullable<System.Guid> guidCreateur = null);

        [OperationContract]
        string LastPiece(string codeJournal, string date);

        /// <summary>
        /// Lettering receives the entries as one list and reports a single bool for the whole list.
        /// </summary>
        [OperationContract]
        bool LettrerEcritures(System.Collections.Generic.List<Ecriture> list);

        [OperationContract]
        bool UpdateInfosLibres(int idEcriture, System.Collections.Generic.List<InfoLibre> infoLibreList);
    }
}
