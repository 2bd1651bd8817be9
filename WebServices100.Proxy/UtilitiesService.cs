/*
 * Answers whether a given record is in use, for articles, collaborateurs, accounts, depots,
 * documents, familles, journals, taxes, tiers and subscriptions. Each check exists twice: an
 * Is…InUse form with typed parameters (int, Int16, TypeDocument) and a …InUse form whose
 * parameters are all strings. Both forms forward unchanged to a channel obtained once at
 * construction from ClientHelper.Instance.CreateChannel and return its bool as is. No check is
 * computed, cached or combined here.
 */
using System;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;

namespace WebServices100.Proxy
{
    public class UtilitiesService : IUtilitiesService
    {
        private IUtilitiesService channel;

        public UtilitiesService()
        {
            channel = ClientHelper.Instance.CreateChannel<IUtilitiesService>();
        }

        public UtilitiesService(string adresse)
        {
            channel = ClientHelper.Instance.CreateChannel<IUtilitiesService>(adresse);
        }

        public UtilitiesService(string adresse, string token)
        {
            channel = ClientHelper.Instance.CreateChannel<IUtilitiesService>(adresse, token);
        }

        public bool IsArticleInUse(string refArticle)
        {
            return channel.IsArticleInUse(refArticle);
        }

        public bool ArticleInUse(string refArticle)
        {
            return channel.ArticleInUse(refArticle);
        }

        public bool IsCollaborateurInUse(string nom, string prenom)
        {
            return channel.IsCollaborateurInUse(nom, prenom);
        }

        public bool CollaborateurInUse(string nom, string prenom)
        {
            return channel.CollaborateurInUse(nom, prenom);
        }

        public bool IsCompteGeneralInUse(string numCompte)
        {
            return channel.IsCompteGeneralInUse(numCompte);
        }

        public bool CompteGeneralInUse(string numCompte)
        {
            return channel.CompteGeneralInUse(numCompte);
        }

        /// <summary>
        /// Takes the plan id as Int16 plus the account number. The string form below names its
        /// parameters analytique and compte, and is also forwarded without conversion.
        /// </summary>
        public bool IsCompteAnalytiqueInUse(Int16 idPlanAnalytique, string numCompteAnalytique)
        {
            return channel.IsCompteAnalytiqueInUse(idPlanAnalytique, numCompteAnalytique);
        }

        public bool CompteAnalytiqueInUse(string analytique, string compte)
        {
            return channel.CompteAnalytiqueInUse(analytique, compte);
        }

        /// <summary>
        /// The int id is passed on unchecked. DepotInUse takes the same id as a string and does not
        /// parse it.
        /// </summary>
        public bool IsDepotInUse(int idDepot)
        {
            return channel.IsDepotInUse(idDepot);
        }

        public bool DepotInUse(string idDepot)
        {
            return channel.DepotInUse(idDepot);
        }

        /// <summary>
        /// The document type is the TypeDocument enum here but a plain string in DocumentInUse
        /// below; this wrapper does not map one form to the other.
        /// </summary>
        public bool IsDocumentInUse(TypeDocument typeDocument, string numeroDocument)
        {
            return channel.IsDocumentInUse(typeDocument, numeroDocument);
        }

        public bool DocumentInUse(string typeDocument, string numDoc)
        {
            return channel.DocumentInUse(typeDocument, numDoc);
        }

        public bool IsFamilleInUse(string codeFamille)
        {
            return channel.IsFamilleInUse(codeFamille);
        }

        public bool FamilleInUse(string codeFamille)
        {
            return channel.FamilleInUse(codeFamille);
        }

        public bool IsJournalInUse(string codeJournal)
        {
            return channel.IsJournalInUse(codeJournal);
        }

        public bool JournalInUse(string codeJournal)
        {
            return channel.JournalInUse(codeJournal);
        }

        /// <summary>
        /// mois and annee are forwarded without range checks, so a value such as mois = 13 reaches
        /// the channel as is.
        /// </summary>
        public bool IsJournalSaisieInUse(string codeJournal, int mois, int annee)
        {
            return channel.IsJournalSaisieInUse(codeJournal, mois, annee);
        }

        /// <summary>
        /// String form of the period check; mois and annee are not parsed into numbers here.
        /// </summary>
        public bool JournalSaisieInUse(string codeJournal, string mois, string annee)
        {
            return channel.JournalSaisieInUse(codeJournal, mois, annee);
        }

        public bool IsTaxeInUse(string codeTaxe)
        {
            return channel.IsTaxeInUse(codeTaxe);
        }

        public bool TaxeInUse(string codeTaxe)
        {
            return channel.TaxeInUse(codeTaxe);
        }

        /// <summary>
        /// IsTiersInUse takes numeroTiers and TiersInUse takes ctnum. Each is forwarded to its own
        /// channel method.
        /// </summary>
        public bool IsTiersInUse(string numeroTiers)
        {
            return channel.IsTiersInUse(numeroTiers);
        }

        public bool TiersInUse(string ctnum)
        {
            return channel.TiersInUse(ctnum);
        }

        /// <summary>
        /// Checks the subscription header (entete), which is a separate call from IsAbonnementInUse
        /// below; each forwards to its own channel method.
        /// </summary>
        public bool IsAbonnementEnteteInUse(int idAbonnement)
        {
            return channel.IsAbonnementEnteteInUse(idAbonnement);
        }

        /// <summary>
        /// String-keyed form of IsAbonnementEnteteInUse; the id is not converted to int here.
        /// </summary>
        public bool AbonnementEnteteInUse(string idAbonnement)
        {
            return channel.AbonnementEnteteInUse(idAbonnement);
        }

        public bool IsAbonnementInUse(int idAbonnement)
        {
            return channel.IsAbonnementInUse(idAbonnement);
        }

        /// <summary>
        /// The string id is forwarded as given. IsAbonnementInUse above is the int-typed
        /// equivalent.
        /// </summary>
        public bool AbonnementInUse(string idAbonnement)
        {
            return channel.AbonnementInUse(idAbonnement);
        }
    }
}
