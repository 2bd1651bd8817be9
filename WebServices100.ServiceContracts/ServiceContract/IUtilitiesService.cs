/*
 * Declares WCF checks that answer whether a record is in use: article, collaborator, general or
 * analytic account, depot, document, family, journal, journal for a month, tax, third party,
 * subscription header and subscription. Each of the thirteen Is-prefixed operations is followed by
 * a companion without the prefix with the same bool result; where the Is form takes a number, an
 * enum or a short, the companion takes that value as a string.
 */
using System;
using System.ServiceModel;
using WebServices100.Model.DataContract;

namespace WebServices100.ServiceContracts.ServiceContract
{
    [ServiceContract]
    public interface IUtilitiesService
    {
        [OperationContract]
        bool IsArticleInUse(string refArticle);

        [OperationContract]
        bool ArticleInUse(string refArticle);

        [OperationContract]
        bool IsCollaborateurInUse(string nom, string prenom);

        [OperationContract]
        bool CollaborateurInUse(string nom, string prenom);

        [OperationContract]
        bool IsCompteGeneralInUse(string numCompte);

        [OperationContract]
        bool CompteGeneralInUse(string numCompte);

        /// <summary>
        /// The analytic plan id is an Int16 here; CompteAnalytiqueInUse takes it and the account
        /// number as two strings.
        /// </summary>
        [OperationContract]
        bool IsCompteAnalytiqueInUse(Int16 idPlanAnalytique, string numCompteAnalytique);

        [OperationContract]
        bool CompteAnalytiqueInUse(string analytique, string compte);

        [OperationContract]
        bool IsDepotInUse(int idDepot);

        [OperationContract]
        bool DepotInUse(string idDepot);

        /// <summary>
        /// The document kind is a TypeDocument enum here and a string in DocumentInUse.
        /// </summary>
        [OperationContract]
        bool IsDocumentInUse(TypeDocument typeDocument, string numeroDocument);

        [OperationContract]
        bool DocumentInUse(string typeDocument, string numDoc);

        [OperationContract]
        bool IsFamilleInUse(string codeFamille);

        [OperationContract]
        bool FamilleInUse(string codeFamille);

        [OperationContract]
        bool IsJournalInUse(string codeJournal);

        [OperationContract]
        bool JournalInUse(string codeJournal);

        /// <summary>
        /// Month and year are ints here and strings in JournalSaisieInUse.
        /// </summary>
        [OperationContract]
        bool IsJournalSaisieInUse(string codeJournal, int mois, int annee);

        [OperationContract]
        bool JournalSaisieInUse(string codeJournal, string mois, string annee);

        [OperationContract]
        bool IsTaxeInUse(string codeTaxe);

        [OperationContract]
        bool TaxeInUse(string codeTaxe);

        [OperationContract]
        bool IsTiersInUse(string numeroTiers);

        [OperationContract]
        bool TiersInUse(string ctnum);

        [OperationContract]
        bool IsAbonnementEnteteInUse(int idAbonnement);

        [OperationContract]
        bool AbonnementEnteteInUse(string idAbonnement);

        [OperationContract]
        bool IsAbonnementInUse(int idAbonnement);

        [OperationContract]
        bool AbonnementInUse(string idAbonnement);
    }
}
