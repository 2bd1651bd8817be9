// Part of the accounting framework stand-in (see SageManager.cs): item prices by price category,
// customer and supplier, discount scales, family discounts of the customers and the unit price of
// a document line.
using System;
using System.Collections.Generic;
using System.Linq;
using Veldevo.SageFramework.DataModel;
using WebServices100.Model.DataContract;
using Article = Veldevo.SageFramework.DataModel.Article;
using Criteria = Veldevo.SageFramework.DataModel.Criteria;
using GammeArticle = Veldevo.SageFramework.DataModel.GammeArticle;
using Order = Veldevo.SageFramework.DataModel.Order;
using PrixUnitaireLigneArticle = Veldevo.SageFramework.DataModel.PrixUnitaireLigneArticle;
using PrixUnitaireLigneArticleParams = Veldevo.SageFramework.DataModel.PrixUnitaireLigneArticleParams;
using RemiseFamilleClient = Veldevo.SageFramework.DataModel.RemiseFamilleClient;
using TarifArticle = Veldevo.SageFramework.DataModel.TarifArticle;
using TarifClient = Veldevo.SageFramework.DataModel.TarifClient;
using TarifFournisseur = Veldevo.SageFramework.DataModel.TarifFournisseur;
using TarifRemise = Veldevo.SageFramework.DataModel.TarifRemise;
using Tiers = Veldevo.SageFramework.DataModel.Tiers;

namespace Veldevo.SageFramework.Managers
{
    public partial class GecomaesManager
    {
        public TarifManager TarifManager => new TarifManager(Store);
    }

    /// <summary>
    /// Prices and discounts. A price or a discount step without ranges has ranges 0; the range
    /// labels are read in the GammeArticle table of the item. A discount step belongs to a customer
    /// (NumeroTiers) or, without one, to a price category.
    /// </summary>
    public class TarifManager : StoreManager
    {
        public TarifManager(SageStore store) : base(store)
        {
        }

        /// <summary>
        /// Id of the range value of the item with that label; no label is range 0.
        /// </summary>
        private int IdGamme(string refArticle, short numeroGamme, string intitule)
        {
            if (string.IsNullOrEmpty(intitule))
                return 0;
            GammeArticle gamme = Store.Table<GammeArticle>().Find(o => Same(o.RefArticle, refArticle) && o.NumeroGamme == numeroGamme && Same(o.Intitule, intitule));
            return gamme?.Id ?? throw new InvalidOperationException($"La gamme [{intitule}] de l'article [{refArticle}] est introuvable.");
        }

        #region Item, customer and supplier prices

        public List<TarifArticle> GetListTarifArticle(string refArticle)
        {
            return Store.Table<TarifArticle>().FindAll(o => Same(o.RefArticle, refArticle));
        }

        public List<TarifArticle> GetListTarifArticles(Criteria criteria, List<Order> orders, int pageNumber, int rowsPerPage)
        {
            return Store.Table<TarifArticle>().GetList(criteria, orders, pageNumber, rowsPerPage);
        }

        public List<TarifClient> GetListTarifClient(string numeroTiers)
        {
            return Store.Table<TarifClient>().FindAll(o => Same(o.NumeroTiers, numeroTiers));
        }

        public List<TarifClient> GetListTarifClients(Criteria criteria, List<Order> orders, int pageNumber, int rowsPerPage)
        {
            return Store.Table<TarifClient>().GetList(criteria, orders, pageNumber, rowsPerPage);
        }

        public List<TarifClient> GetTarifClientsByArticle(string refArticle, int idGamme1, int idGamme2)
        {
            return Store.Table<TarifClient>().FindAll(o => Same(o.RefArticle, refArticle) && o.IdGamme1 == idGamme1 && o.IdGamme2 == idGamme2);
        }

        public List<TarifFournisseur> GetListTarifFournisseurs(string numeroFournisseur, string refArticle)
        {
            return Store.Table<TarifFournisseur>().FindAll(o => Same(o.NumeroTiers, numeroFournisseur) && Same(o.RefArticle, refArticle));
        }

        public List<TarifFournisseur> GetListTarifFournisseursByArticle(string refArticle)
        {
            return Store.Table<TarifFournisseur>().FindAll(o => Same(o.RefArticle, refArticle));
        }

        public List<TarifFournisseur> GetListTarifFournisseurs(Criteria criteria, List<Order> orders, int pageNumber, int rowsPerPage)
        {
            return Store.Table<TarifFournisseur>().GetList(criteria, orders, pageNumber, rowsPerPage);
        }

        public List<TarifFournisseur> GetListTarifFournisseursByIdFournisseur(string fournisseur, int pageNumber, int rowsPerPage)
        {
            return new SageTable<TarifFournisseur>(Store.Table<TarifFournisseur>().FindAll(o => Same(o.NumeroTiers, fournisseur))).GetList(null, null, pageNumber, rowsPerPage);
        }

        public TarifArticle GetTarifArticle(string refArticle, short idCategorieTarifaire)
        {
            return GetTarifArticle(refArticle, idCategorieTarifaire, 0, 0);
        }

        public TarifArticle GetTarifArticle(string refArticle, short idCategorieTarifaire, string intituleGamme1, string intituleGamme2)
        {
            return GetTarifArticle(refArticle, idCategorieTarifaire, IdGamme(refArticle, 1, intituleGamme1), IdGamme(refArticle, 2, intituleGamme2));
        }

        public TarifArticle GetTarifArticle(string refArticle, short idCategorieTarifaire, int idGamme1, int idGamme2)
        {
            return Store.Table<TarifArticle>().Find(o => Same(o.RefArticle, refArticle) && o.IdCategorieTarifaire == idCategorieTarifaire && o.IdGamme1 == idGamme1 && o.IdGamme2 == idGamme2);
        }

        public TarifClient GetTarifClient(string refArticle, string numeroTiers)
        {
            return GetTarifClient(refArticle, numeroTiers, 0, 0);
        }

        public TarifClient GetTarifClient(string refArticle, string numeroTiers, string intituleGamme1, string intituleGamme2)
        {
            return GetTarifClient(refArticle, numeroTiers, IdGamme(refArticle, 1, intituleGamme1), IdGamme(refArticle, 2, intituleGamme2));
        }

        public TarifClient GetTarifClient(string refArticle, string numeroTiers, int idGamme1, int idGamme2)
        {
            return Store.Table<TarifClient>().Find(o => Same(o.RefArticle, refArticle) && Same(o.NumeroTiers, numeroTiers) && o.IdGamme1 == idGamme1 && o.IdGamme2 == idGamme2);
        }

        public TarifFournisseur GetTarifFournisseur(string numeroFournisseur, string refArticle, int idGamme1, int idGamme2)
        {
            return Store.Table<TarifFournisseur>().Find(o => Same(o.NumeroTiers, numeroFournisseur) && Same(o.RefArticle, refArticle) && o.IdGamme1 == idGamme1 && o.IdGamme2 == idGamme2);
        }

        private static Func<TarifClient, bool> Key(TarifClient tarif)
        {
            return o => Same(o.RefArticle, tarif.RefArticle) && Same(o.NumeroTiers, tarif.NumeroTiers) && o.IdGamme1 == tarif.IdGamme1 && o.IdGamme2 == tarif.IdGamme2;
        }

        private static Func<TarifArticle, bool> Key(TarifArticle tarif)
        {
            return o => Same(o.RefArticle, tarif.RefArticle) && o.IdCategorieTarifaire == tarif.IdCategorieTarifaire && o.IdGamme1 == tarif.IdGamme1 && o.IdGamme2 == tarif.IdGamme2;
        }

        /// <summary>
        /// Replaces the customer's price of the item (and ranges), or adds it when there is none.
        /// </summary>
        public void InsertOrUpdateTarif(TarifClient tarif, Guid? guidCreateur)
        {
            if (Store.Table<TarifClient>().Find(Key(tarif)) == null)
                Store.Table<TarifClient>().Insert(tarif);
            else
                Store.Table<TarifClient>().Update(Key(tarif), tarif);
        }

        public void InsertOrUpdateTarif(TarifArticle tarif, Guid? guidCreateur)
        {
            if (Store.Table<TarifArticle>().Find(Key(tarif)) == null)
                Store.Table<TarifArticle>().Insert(tarif);
            else
                Store.Table<TarifArticle>().Update(Key(tarif), tarif);
        }

        public void DeleteTarif(TarifClient tarif)
        {
            if (Store.Table<TarifClient>().Delete(Key(tarif)) == 0)
                throw new InvalidOperationException($"Le tarif de l'article [{tarif.RefArticle}] pour le client [{tarif.NumeroTiers}] est introuvable.");
        }

        public void DeleteTarif(TarifArticle tarif)
        {
            if (Store.Table<TarifArticle>().Delete(Key(tarif)) == 0)
                throw new InvalidOperationException($"Le tarif de l'article [{tarif.RefArticle}] pour la catégorie [{tarif.IdCategorieTarifaire}] est introuvable.");
        }

        #endregion

        #region Discount scales

        /// <summary>
        /// The customer's discount steps for the item (and ranges), by increasing upper bound.
        /// </summary>
        public List<TarifRemise> GetListTarifRemiseClient(string numeroTiers, string refArticle, int idGamme1, int idGamme2)
        {
            return Bareme(o => Same(o.NumeroTiers, numeroTiers), refArticle, idGamme1, idGamme2);
        }

        public List<TarifRemise> GetListTarifRemiseClient(string numeroTiers, string refArticle, string intituleGamme1, string intituleGamme2)
        {
            return GetListTarifRemiseClient(numeroTiers, refArticle, IdGamme(refArticle, 1, intituleGamme1), IdGamme(refArticle, 2, intituleGamme2));
        }

        /// <summary>
        /// The price category's discount steps for the item (and ranges), by increasing upper bound.
        /// </summary>
        public List<TarifRemise> GetListTarifRemiseCategorieTarifaire(short idCategorieTarifaire, string refArticle, int idGamme1, int idGamme2)
        {
            return Bareme(o => string.IsNullOrEmpty(o.NumeroTiers) && o.IdCategorieTarifaire == idCategorieTarifaire, refArticle, idGamme1, idGamme2);
        }

        public List<TarifRemise> GetListTarifRemiseCategorieTarifaire(short idCategorieTarifaire, string refArticle, string intituleGamme1, string intituleGamme2)
        {
            return GetListTarifRemiseCategorieTarifaire(idCategorieTarifaire, refArticle, IdGamme(refArticle, 1, intituleGamme1), IdGamme(refArticle, 2, intituleGamme2));
        }

        private List<TarifRemise> Bareme(Func<TarifRemise, bool> owner, string refArticle, int idGamme1, int idGamme2)
        {
            return Store.Table<TarifRemise>().FindAll(o => owner(o) && Same(o.RefArticle, refArticle) && o.IdGamme1 == idGamme1 && o.IdGamme2 == idGamme2).OrderBy(o => o.BorneSuperieure).ToList();
        }

        /// <summary>
        /// The first step of that kind whose upper bound reaches the value; none past the last one.
        /// </summary>
        private static TarifRemise Palier(IEnumerable<TarifRemise> bareme, TypeTarificationQuantiteMontant type, decimal valeur)
        {
            return bareme.FirstOrDefault(o => o.TypeTarification == type && valeur <= o.BorneSuperieure);
        }

        public TarifRemise GetTarifRemiseSurQuantite(string numeroTiers, string refArticle, decimal quantite, int idGamme1, int idGamme2)
        {
            return Palier(GetListTarifRemiseClient(numeroTiers, refArticle, idGamme1, idGamme2), TypeTarificationQuantiteMontant.Quantite, quantite);
        }

        public TarifRemise GetTarifRemiseSurQuantite(short idCategorieTarifaire, string refArticle, decimal quantite, int idGamme1, int idGamme2)
        {
            return Palier(GetListTarifRemiseCategorieTarifaire(idCategorieTarifaire, refArticle, idGamme1, idGamme2), TypeTarificationQuantiteMontant.Quantite, quantite);
        }

        public TarifRemise GetTarifRemiseSurQuantite(string numeroTiers, string refArticle, decimal quantite, string intituleGamme1, string intituleGamme2)
        {
            return Palier(GetListTarifRemiseClient(numeroTiers, refArticle, intituleGamme1, intituleGamme2), TypeTarificationQuantiteMontant.Quantite, quantite);
        }

        public TarifRemise GetTarifRemiseSurQuantite(short idCategorieTarifaire, string refArticle, decimal quantite, string intituleGamme1, string intituleGamme2)
        {
            return Palier(GetListTarifRemiseCategorieTarifaire(idCategorieTarifaire, refArticle, intituleGamme1, intituleGamme2), TypeTarificationQuantiteMontant.Quantite, quantite);
        }

        public TarifRemise GetTarifRemiseSurMontant(string numeroTiers, string refArticle, decimal montant, int idGamme1, int idGamme2)
        {
            return Palier(GetListTarifRemiseClient(numeroTiers, refArticle, idGamme1, idGamme2), TypeTarificationQuantiteMontant.Montant, montant);
        }

        public TarifRemise GetTarifRemiseSurMontant(short idCategorieTarifaire, string refArticle, decimal montant, int idGamme1, int idGamme2)
        {
            return Palier(GetListTarifRemiseCategorieTarifaire(idCategorieTarifaire, refArticle, idGamme1, idGamme2), TypeTarificationQuantiteMontant.Montant, montant);
        }

        public TarifRemise GetTarifRemiseSurMontant(string numeroTiers, string refArticle, decimal montant, string intituleGamme1, string intituleGamme2)
        {
            return Palier(GetListTarifRemiseClient(numeroTiers, refArticle, intituleGamme1, intituleGamme2), TypeTarificationQuantiteMontant.Montant, montant);
        }

        public TarifRemise GetTarifRemiseSurMontant(short idCategorieTarifaire, string refArticle, decimal montant, string intituleGamme1, string intituleGamme2)
        {
            return Palier(GetListTarifRemiseCategorieTarifaire(idCategorieTarifaire, refArticle, intituleGamme1, intituleGamme2), TypeTarificationQuantiteMontant.Montant, montant);
        }

        #endregion

        #region Family discounts of the customers

        private static Func<RemiseFamilleClient, bool> Key(string codeFamille, string numeroTiers)
        {
            return o => Same(o.CodeFamille, codeFamille) && Same(o.NumeroTiers, numeroTiers);
        }

        public RemiseFamilleClient GetRemiseFamilleClient(string codeFamille, string numeroTiers)
        {
            return Store.Table<RemiseFamilleClient>().Find(Key(codeFamille, numeroTiers));
        }

        public List<RemiseFamilleClient> GetListRemiseFamilleClients(Criteria criteria, List<Order> orders, int pageNumber, int rowsPerPage)
        {
            return Store.Table<RemiseFamilleClient>().GetList(criteria, orders, pageNumber, rowsPerPage);
        }

        public List<RemiseFamilleClient> GetListRemiseFamilleClientsParFamille(string codeFamille)
        {
            return Store.Table<RemiseFamilleClient>().FindAll(o => Same(o.CodeFamille, codeFamille));
        }

        public List<RemiseFamilleClient> GetListRemiseFamilleClientsParClient(string numeroClient)
        {
            return Store.Table<RemiseFamilleClient>().FindAll(o => Same(o.NumeroTiers, numeroClient));
        }

        /// <summary>
        /// Adds the discount; a customer has one discount per family.
        /// </summary>
        public void InsertRemiseFamilleClient(RemiseFamilleClient remise, Guid? guidCreateur)
        {
            if (GetRemiseFamilleClient(remise.CodeFamille, remise.NumeroTiers) != null)
                throw new InvalidOperationException($"La remise de la famille [{remise.CodeFamille}] pour le client [{remise.NumeroTiers}] existe déjà.");
            Store.Table<RemiseFamilleClient>().Insert(remise);
        }

        public void InsertRemiseFamilleClient(List<RemiseFamilleClient> remises, Guid? guidCreateur)
        {
            remises.ForEach(o => InsertRemiseFamilleClient(o, guidCreateur));
        }

        public void UpdateRemiseFamilleClient(RemiseFamilleClient remise)
        {
            Store.Table<RemiseFamilleClient>().Update(Key(remise.CodeFamille, remise.NumeroTiers), remise);
        }

        public void UpdateRemiseFamilleClient(List<RemiseFamilleClient> remises)
        {
            remises.ForEach(UpdateRemiseFamilleClient);
        }

        public void DeleteRemiseFamilleClient(string codeFamille, string numeroTiers)
        {
            if (Store.Table<RemiseFamilleClient>().Delete(Key(codeFamille, numeroTiers)) == 0)
                throw new InvalidOperationException($"La remise de la famille [{codeFamille}] pour le client [{numeroTiers}] est introuvable.");
        }

        #endregion

        /// <summary>
        /// Unit price of a line: the item's sales price, replaced by the price of the price category
        /// (the one given, else the customer's) and then by the customer's own price when they
        /// exist. The discount is the step of the customer's discount scale (the category's when the
        /// customer has none for the item) reached by the quantity, else by the amount (none past
        /// the last step); when the item has no scale there, the customer's discount on the item's
        /// family.
        /// In a purchase document, the supplier's price, where there is one, comes instead, without
        /// discount.
        /// </summary>
        public PrixUnitaireLigneArticle GetPrixUnitaireLigneArticle(PrixUnitaireLigneArticleParams parametres)
        {
            Article article = ArticleManager.Require(Store, parametres.ReferenceArticle);
            Tiers tiers = string.IsNullOrEmpty(parametres.NumeroTiers) ? null : TiersManager.Require(Store, parametres.NumeroTiers);
            short idCategorieTarifaire = parametres.IdCategorieTarifaire != 0 ? (short)parametres.IdCategorieTarifaire : (tiers?.IdCategorieTarifaire ?? 0);
            int idGamme1 = parametres.IdGamme1, idGamme2 = parametres.IdGamme2;

            PrixUnitaireLigneArticle prix = new PrixUnitaireLigneArticle { PrixUnitaire = article.PrixVente, TypePrix = WebServices100.Model.DataContract.TypePrix.HT };
            TarifFournisseur tarifFournisseur = tiers == null || DataModel.Document.DomaineOf(parametres.TypeDocument) != DomaineDocument.Achat ? null : GetTarifFournisseur(tiers.NumeroTiers, article.Reference, idGamme1, idGamme2);
            if (tarifFournisseur != null)
            {
                prix.PrixUnitaire = tarifFournisseur.Prix;
                return prix;
            }
            TarifArticle tarifArticle = GetTarifArticle(article.Reference, idCategorieTarifaire, idGamme1, idGamme2);
            if (tarifArticle != null)
            {
                prix.PrixUnitaire = tarifArticle.Prix;
                prix.TypePrix = tarifArticle.TypePrix;
            }
            TarifClient tarifClient = tiers == null ? null : GetTarifClient(article.Reference, tiers.NumeroTiers, idGamme1, idGamme2);
            if (tarifClient != null)
            {
                prix.PrixUnitaire = tarifClient.Prix;
                prix.TypePrix = tarifClient.TypePrix;
            }

            List<TarifRemise> bareme = tiers == null ? new List<TarifRemise>() : GetListTarifRemiseClient(tiers.NumeroTiers, article.Reference, idGamme1, idGamme2);
            if (bareme.Count == 0)
                bareme = GetListTarifRemiseCategorieTarifaire(idCategorieTarifaire, article.Reference, idGamme1, idGamme2);
            if (bareme.Count > 0)
            {
                TarifRemise palier = Palier(bareme, TypeTarificationQuantiteMontant.Quantite, parametres.Quantite)
                    ?? Palier(bareme, TypeTarificationQuantiteMontant.Montant, prix.PrixUnitaire * parametres.Quantite);
                prix.Remise = palier?.Remise ?? 0;
            }
            else if (tiers != null && !string.IsNullOrEmpty(article.CodeFamille))
            {
                prix.Remise = GetRemiseFamilleClient(article.CodeFamille, tiers.NumeroTiers)?.Remise ?? 0;
            }
            return prix;
        }
    }
}
