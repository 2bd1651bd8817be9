// Part of the accounting framework stand-in (see SageManager.cs): whether a record is still
// referenced by other records of the company data.
using System;
using System.Linq;
using Veldevo.SageFramework.DataModel;
using TypeDocument = WebServices100.Model.DataContract.TypeDocument;

namespace Veldevo.SageFramework.Managers
{
    public partial class CommonManager
    {
        public UtilitiesManager UtilitiesManager => new UtilitiesManager(Store);
    }

    /// <summary>
    /// Each check reads the tables that reference the record.
    /// </summary>
    public class UtilitiesManager : StoreManager
    {
        public UtilitiesManager(SageStore store) : base(store)
        {
        }

        /// <summary>
        /// Stock, prices, nomenclatures, subscription lines and document lines.
        /// </summary>
        public bool IsArticleInUse(string refArticle)
        {
            return Store.Table<StockDepot>().Find(o => Same(o.RefArticle, refArticle)) != null
                || Store.Table<StockEmplacement>().Find(o => Same(o.RefArticle, refArticle)) != null
                || Store.Table<LotSerie>().Find(o => Same(o.RefArticle, refArticle)) != null
                || Store.Table<TarifArticle>().Find(o => Same(o.RefArticle, refArticle)) != null
                || Store.Table<TarifClient>().Find(o => Same(o.RefArticle, refArticle)) != null
                || Store.Table<TarifFournisseur>().Find(o => Same(o.RefArticle, refArticle)) != null
                || Store.Table<TarifRemise>().Find(o => Same(o.RefArticle, refArticle)) != null
                || Store.Table<ArticleFournisseur>().Find(o => Same(o.RefArticle, refArticle)) != null
                || Store.Table<NomenclatureArticle>().Find(o => Same(o.RefArticle, refArticle)) != null
                || Store.Table<AbonnementLigneArticle>().Find(o => Same(o.RefArticle, refArticle)) != null
                || Store.Table<LigneArticle>().Find(o => Same(o.RefArticle, refArticle)) != null;
        }

        /// <summary>
        /// The staff member's third parties.
        /// </summary>
        public bool IsCollaborateurInUse(string nom, string prenom)
        {
            var ids = Store.Table<Collaborateur>().FindAll(o => Same(o.Nom, nom) && Same(o.Prenom ?? string.Empty, prenom ?? string.Empty)).Select(o => o.Id).ToList();
            return new TiersManager(Store).GetList(null, null, 0, 0).Any(o => ids.Contains(o.IdCollaborateur));
        }

        public bool IsCompteAnalytiqueInUse(short idPlanAnalytique, string numCompteAnalytique)
        {
            return Store.Table<EcritureAnalytique>().Find(o => o.IdPlanAnalytique == idPlanAnalytique && Same(o.Section, numCompteAnalytique)) != null;
        }

        public bool IsCompteGeneralInUse(string numCompte)
        {
            return Store.Table<Ecriture>().Find(o => Same(o.CompteGeneral, numCompte)) != null;
        }

        /// <summary>
        /// Stock of the depot and document lines from it.
        /// </summary>
        public bool IsDepotInUse(int idDepot)
        {
            return Store.Table<StockDepot>().Find(o => o.IdDepot == idDepot) != null
                || Store.Table<StockEmplacement>().Find(o => o.IdDepot == idDepot) != null
                || Store.Table<LotSerie>().Find(o => o.IdDepot == idDepot) != null
                || Store.Table<LigneArticle>().Find(o => o.IdDepot == idDepot) != null;
        }

        /// <summary>
        /// Payments made on the document.
        /// </summary>
        public bool IsDocumentInUse(TypeDocument typeDocument, string numeroDocument)
        {
            return Store.Table<Reglement>().Find(o => o.TypeDocument == typeDocument && Same(o.NumeroDocument, numeroDocument)) != null;
        }

        public bool IsFamilleInUse(string codeFamille)
        {
            return new ArticleManager(Store).GetList(null, null, 0, 0).Any(o => Same(o.CodeFamille, codeFamille));
        }

        public bool IsJournalInUse(string codeJournal)
        {
            return Store.Table<Ecriture>().Find(o => Same(o.CodeJournal, codeJournal)) != null;
        }

        /// <summary>
        /// Entries of the journal in that month of that year.
        /// </summary>
        public bool IsJournalSaisieInUse(string codeJournal, int mois, int annee)
        {
            return Store.Table<Ecriture>().Find(o => Same(o.CodeJournal, codeJournal) && o.Date.Month == mois && o.Date.Year == annee) != null;
        }

        /// <summary>
        /// Entries of the tax.
        /// </summary>
        public bool IsTaxeInUse(string codeTaxe)
        {
            return Store.Table<Ecriture>().Find(o => Same(o.CodeTaxe, codeTaxe)) != null;
        }

        /// <summary>
        /// Contacts, delivery addresses, banks, entries, subscriptions, prices and documents.
        /// </summary>
        public bool IsTiersInUse(string numeroTiers)
        {
            return Store.Table<ContactTiers>().Find(o => Same(o.NumeroTiers, numeroTiers)) != null
                || Store.Table<AdresseLivraison>().Find(o => Same(o.NumeroTiers, numeroTiers)) != null
                || Store.Table<BanqueTiers>().Find(o => Same(o.NumeroTiers, numeroTiers)) != null
                || Store.Table<Ecriture>().Find(o => Same(o.NumeroTiers, numeroTiers)) != null
                || Store.Table<Abonnement>().Find(o => Same(o.NumeroTiers, numeroTiers)) != null
                || Store.Table<TarifClient>().Find(o => Same(o.NumeroTiers, numeroTiers)) != null
                || Store.Table<TarifFournisseur>().Find(o => Same(o.NumeroTiers, numeroTiers)) != null
                || Store.Table<TarifRemise>().Find(o => Same(o.NumeroTiers, numeroTiers)) != null
                || Store.Table<ArticleFournisseur>().Find(o => Same(o.NumeroTiers, numeroTiers)) != null
                || Store.Table<RemiseFamilleClient>().Find(o => Same(o.NumeroTiers, numeroTiers)) != null
                || new DocumentManager(Store).GetList(null, null, 0, 0).Any(o => Same(o.NumeroTiers, numeroTiers));
        }

        /// <summary>
        /// Periods of the subscription already generated.
        /// </summary>
        public bool IsAbonnementInUse(int idAbonnement)
        {
            return Store.Table<AbonnementPeriode>().Find(o => o.IdAbonnement == idAbonnement && o.AbonnementEtatPeriodicite == WebServices100.Model.DataContract.AbonnementEtatPeriodicite.Genere) != null;
        }

        /// <summary>
        /// The header generates the subscription's documents: in use as the subscription is.
        /// </summary>
        public bool IsAbonnementEnteteInUse(int idAbonnement)
        {
            return this.IsAbonnementInUse(idAbonnement);
        }
    }
}
