// Part of the accounting framework stand-in (see SageManager.cs): the commercial documents (one
// table per document kind), their lines (one table per line kind, numbered together), payments and
// payment conditions, numbered from the souches and priced from the items.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Veldevo.SageFramework.DataModel;
using WebServices100.Model.DataContract;
using Article = Veldevo.SageFramework.DataModel.Article;
using ConditionReglementDocument = Veldevo.SageFramework.DataModel.ConditionReglementDocument;
using Criteria = Veldevo.SageFramework.DataModel.Criteria;
using DetailParametreNomenclature = Veldevo.SageFramework.DataModel.DetailParametreNomenclature;
using Document = Veldevo.SageFramework.DataModel.Document;
using DocumentAchat = Veldevo.SageFramework.DataModel.DocumentAchat;
using DocumentInterne = Veldevo.SageFramework.DataModel.DocumentInterne;
using DocumentInterneInfo = Veldevo.SageFramework.DataModel.DocumentInterneInfo;
using DocumentStock = Veldevo.SageFramework.DataModel.DocumentStock;
using DocumentTypeLibelle = Veldevo.SageFramework.DataModel.DocumentTypeLibelle;
using DocumentVente = Veldevo.SageFramework.DataModel.DocumentVente;
using InfoLibre = Veldevo.SageFramework.DataModel.InfoLibre;
using LigneArticle = Veldevo.SageFramework.DataModel.LigneArticle;
using LigneArticleInsertNomenclature = Veldevo.SageFramework.DataModel.LigneArticleInsertNomenclature;
using LigneDocument = Veldevo.SageFramework.DataModel.LigneDocument;
using LigneTexte = Veldevo.SageFramework.DataModel.LigneTexte;
using LigneTotal = Veldevo.SageFramework.DataModel.LigneTotal;
using ListInfoLibre = Veldevo.SageFramework.DataModel.ListInfoLibre;
using ModeExpedition = Veldevo.SageFramework.DataModel.ModeExpedition;
using ModeleReglement = Veldevo.SageFramework.DataModel.ModeleReglement;
using MotifPerteDevis = Veldevo.SageFramework.DataModel.MotifPerteDevis;
using Order = Veldevo.SageFramework.DataModel.Order;
using ParametreNomenclature = Veldevo.SageFramework.DataModel.ParametreNomenclature;
using Reglement = Veldevo.SageFramework.DataModel.Reglement;
using SoucheAchat = Veldevo.SageFramework.DataModel.SoucheAchat;
using SoucheInterne = Veldevo.SageFramework.DataModel.SoucheInterne;
using SoucheVente = Veldevo.SageFramework.DataModel.SoucheVente;
using StatutMotifDevis = Veldevo.SageFramework.DataModel.StatutMotifDevis;
using TypeFraisModeExpedition = Veldevo.SageFramework.DataModel.TypeFraisModeExpedition;
using TypeFrancoModeExpedition = Veldevo.SageFramework.DataModel.TypeFrancoModeExpedition;
using TypePrix = Veldevo.SageFramework.DataModel.TypePrix;

namespace Veldevo.SageFramework.Managers
{
    public partial class GecomaesManager
    {
        public DocumentManager DocumentManager => new DocumentManager(Store);
        public ReglementDocumentManager ReglementDocumentManager => new ReglementDocumentManager(Store);
    }

    public class DocumentManager : StoreManager
    {
        public DocumentManager(SageStore store) : base(store)
        {
        }

        #region Documents

        public Document GetDocument(TypeDocument typeDocument, string numeroDocument)
        {
            return WithTotal(Documents().FirstOrDefault(Is(typeDocument, numeroDocument)));
        }

        public IEnumerable<Document> GetList(Criteria criteria, List<Order> orders, int pageNumber, int rowsPerPage)
        {
            return WithTotals(Documents()).GetList(criteria, orders, pageNumber, rowsPerPage);
        }

        public int GetCountDocument(Criteria criteria)
        {
            return WithTotals(Documents()).GetCount(criteria);
        }

        public IEnumerable<DocumentAchat> GetListDocumentAchat(Criteria criteria, List<Order> orders, int pageNumber, int rowsPerPage)
        {
            return WithTotals(Store.Table<DocumentAchat>().GetList()).GetList(criteria, orders, pageNumber, rowsPerPage);
        }

        public int GetCountDocumentAchat(Criteria criteria)
        {
            return WithTotals(Store.Table<DocumentAchat>().GetList()).GetCount(criteria);
        }

        public IEnumerable<DocumentVente> GetListDocumentVente(Criteria criteria, List<Order> orders, int pageNumber, int rowsPerPage)
        {
            return WithTotals(Store.Table<DocumentVente>().GetList()).GetList(criteria, orders, pageNumber, rowsPerPage);
        }

        public int GetCountDocumentVente(Criteria criteria)
        {
            return WithTotals(Store.Table<DocumentVente>().GetList()).GetCount(criteria);
        }

        public IEnumerable<DocumentStock> GetListDocumentStock(Criteria criteria, List<Order> orders, int pageNumber, int rowsPerPage)
        {
            return WithTotals(Store.Table<DocumentStock>().GetList()).GetList(criteria, orders, pageNumber, rowsPerPage);
        }

        public int GetCountDocumentStock(Criteria criteria)
        {
            return WithTotals(Store.Table<DocumentStock>().GetList()).GetCount(criteria);
        }

        public IEnumerable<DocumentInterne> GetListDocumentInterne(Criteria criteria, List<Order> orders, int pageNumber, int rowsPerPage)
        {
            return WithTotals(Store.Table<DocumentInterne>().GetList()).GetList(criteria, orders, pageNumber, rowsPerPage);
        }

        public int GetCountDocumentInterne(Criteria criteria)
        {
            return WithTotals(Store.Table<DocumentInterne>().GetList()).GetCount(criteria);
        }

        /// <summary>
        /// Documents of the domain not yet posted to the accounts (a posted invoice is no longer in
        /// progress).
        /// </summary>
        public IEnumerable<Document> GetListDocumentEnCoursByDomaine(DomaineDocument domaine, List<Order> orders, int pageNumber, int rowsPerPage)
        {
            List<Document> enCours = Documents().Where(o => o.Domaine == domaine && o.TypeDocument != TypeDocument.FactureComptabiliseeVente && o.TypeDocument != TypeDocument.FactureComptabiliseeAchat).ToList();
            return WithTotals(enCours).GetList(null, orders, pageNumber, rowsPerPage);
        }

        /// <summary>
        /// Stores the header; a header given without a number takes the next number of its type
        /// from the first valid souche of its domain that numbers that type. Gives the number.
        /// </summary>
        public string InsertEntete(Document document, Guid? guidCreateur, bool useSageProcess)
        {
            if (string.IsNullOrWhiteSpace(document.NumeroDocument))
            {
                document.NumeroDocument = NextNumero(document.TypeDocument);
            }
            switch (document)
            {
                case DocumentVente vente:
                    Store.Table<DocumentVente>().Insert(vente);
                    break;
                case DocumentAchat achat:
                    Store.Table<DocumentAchat>().Insert(achat);
                    break;
                case DocumentStock stock:
                    Store.Table<DocumentStock>().Insert(stock);
                    break;
                case DocumentInterne interne:
                    Store.Table<DocumentInterne>().Insert(interne);
                    break;
            }
            return document.NumeroDocument;
        }

        public string InsertEntete(TypeDocument typeDocument, DateTime date, string numeroDocument, string numeroTiers, Guid? guidCreateur)
        {
            Document document;
            switch (Document.DomaineOf(typeDocument))
            {
                case DomaineDocument.Vente:
                    document = new DocumentVente(typeDocument);
                    break;
                case DomaineDocument.Achat:
                    document = new DocumentAchat(typeDocument);
                    break;
                case DomaineDocument.Stock:
                    document = new DocumentStock(typeDocument);
                    break;
                default:
                    document = new DocumentInterne(typeDocument);
                    break;
            }
            document.Date = date;
            document.NumeroDocument = numeroDocument;
            document.NumeroTiers = numeroTiers;
            return InsertEntete(document, guidCreateur, true);
        }

        /// <summary>
        /// Stores the header, then its lines under its type and number. The items of the lines are
        /// checked first: a line that would fail leaves nothing stored and no number taken.
        /// </summary>
        public string InsertEntete(Document document, List<LigneDocument> lignes, Guid? guidCreateur, bool useSageProcess, List<ParametreNomenclature> parametreNomenclatureList)
        {
            lignes.OfType<LigneArticle>().ToList().ForEach(o => ArticleManager.Require(Store, o.RefArticle));
            string numeroDocument = InsertEntete(document, guidCreateur, useSageProcess);
            foreach (LigneDocument ligne in lignes)
            {
                ligne.TypeDocument = document.TypeDocument;
                ligne.NumeroDocument = numeroDocument;
            }
            InsertLignes(lignes, guidCreateur, useSageProcess, parametreNomenclatureList);
            return numeroDocument;
        }

        /// <summary>
        /// Removes the document with its lines and payments.
        /// </summary>
        public void DeleteDocument(TypeDocument typeDocument, string numeroDocument, Guid? guidUtilisateur)
        {
            Func<Document, bool> match = Is(typeDocument, numeroDocument);
            int count = Store.Table<DocumentVente>().Delete(match) + Store.Table<DocumentAchat>().Delete(match)
                + Store.Table<DocumentStock>().Delete(match) + Store.Table<DocumentInterne>().Delete(match);
            if (count == 0)
            {
                throw new InvalidOperationException($"Le document [{typeDocument} {numeroDocument}] est introuvable.");
            }
            DeleteLignesOfDocument(typeDocument, numeroDocument, guidUtilisateur);
            Store.Table<Reglement>().Delete(o => o.TypeDocument == typeDocument && Same(o.NumeroDocument, numeroDocument));
            Store.Table<DocumentConditionReglement>().Delete(o => o.TypeDocument == typeDocument && Same(o.NumeroDocument, numeroDocument));
        }

        public void UpdateChampsDocument(TypeDocument typeDocument, string numeroDocument, ChampsDocumentUpdate champs, object value, Guid? guidUtilisateur)
        {
            Document document = Existing(typeDocument, numeroDocument);
            switch (champs)
            {
                case ChampsDocumentUpdate.Reference:
                    document.Reference = Convert.ToString(value, CultureInfo.InvariantCulture);
                    break;
                case ChampsDocumentUpdate.Statut:
                    document.Statut = (StatutDocument)Enum.ToObject(typeof(StatutDocument), value);
                    break;
                case ChampsDocumentUpdate.StatutMotifDevis:
                    StatutMotifDevis statut = (StatutMotifDevis)value;
                    document.Statut = statut.StatutDocument;
                    document.IdMotifPerteDevis = statut.IdMotifPerteDevis;
                    break;
            }
        }

        public void UpdateInfosLibres(TypeDocument typeDocument, string numeroDocument, List<InfoLibre> infosLibres)
        {
            Document document = Existing(typeDocument, numeroDocument);
            document.InfosLibres = InfosLibres.Merge(document.InfosLibres, infosLibres);
        }

        #endregion

        #region Lignes

        public LigneDocument GetLigneDocument(int idLigne)
        {
            return Lignes().FirstOrDefault(o => o.Id == idLigne);
        }

        public IEnumerable<LigneDocument> GetListLigneDocument(TypeDocument typeDocument, string numeroDocument)
        {
            return LignesOf(typeDocument, numeroDocument);
        }

        public int GetCountLigneDocument(TypeDocument typeDocument, string numeroDocument)
        {
            return LignesOf(typeDocument, numeroDocument).Count;
        }

        /// <summary>
        /// Stores the line at the end of its document and gives it its id. An item line takes the
        /// item's designation and sale price (in a purchase document, its supplier's price where
        /// there is one) when it gives none; its amount is price times quantity. A line with a
        /// nomenclature is stored as an item line.
        /// </summary>
        public void InsertLigne(LigneDocument ligne, Guid? guidCreateur, bool useSageProcess, List<DetailParametreNomenclature> detailParametreNomenclatureList)
        {
            Document document = Existing(ligne.TypeDocument, ligne.NumeroDocument);
            List<LigneDocument> lignes = LignesOf(ligne.TypeDocument, ligne.NumeroDocument);
            if (ligne.NumeroLigne == 0)
            {
                ligne.NumeroLigne = lignes.Select(o => o.NumeroLigne).DefaultIfEmpty(0).Max() + 1;
            }
            if (ligne.Date == default(DateTime))
            {
                ligne.Date = document.Date;
            }
            if (ligne.Id == 0)
            {
                ligne.Id = Lignes().Select(o => o.Id).DefaultIfEmpty(0).Max() + 1;
            }
            switch (ligne)
            {
                case LigneArticle article:
                    Article item = ArticleManager.Require(Store, article.RefArticle);
                    if (string.IsNullOrWhiteSpace(article.Designation))
                    {
                        article.Designation = item.Designation;
                    }
                    if (article.PrixUnitaire == 0)
                    {
                        article.PrixUnitaire = (document.Domaine == DomaineDocument.Achat ? new TarifManager(Store).GetTarifFournisseur(document.NumeroTiers, item.Reference, 0, 0)?.Prix : null) ?? item.PrixVente;
                    }
                    article.MontantHT = article.PrixUnitaire * article.Quantite;
                    if (article is LigneArticleInsertNomenclature)
                    {
                        LigneArticle stored = new LigneArticle(article.TypeDocument);
                        Omu.ValueInjecter.ObjectExtensions.InjectFrom(stored, article);
                        stored.EstNomenclature = true;
                        article = stored;
                    }
                    Store.Table<LigneArticle>().Insert(article);
                    break;
                case LigneTexte texte:
                    Store.Table<LigneTexte>().Insert(texte);
                    break;
                case LigneTotal total:
                    Store.Table<LigneTotal>().Insert(total);
                    break;
            }
        }

        public void InsertLignes(List<LigneDocument> lignes, Guid? guidCreateur, bool useSageProcess, List<ParametreNomenclature> parametreNomenclatureList)
        {
            foreach (LigneDocument ligne in lignes)
            {
                InsertLigne(ligne, guidCreateur, useSageProcess, null);
            }
        }

        public void DeleteLigne(int idLigne, Guid? guidUtilisateur)
        {
            if (DeleteLignes(o => o.Id == idLigne) == 0)
            {
                throw new InvalidOperationException($"La ligne de document [{idLigne}] est introuvable.");
            }
        }

        public void DeleteLigneDocumentList(List<int> idLigneList, Guid? guidUtilisateur)
        {
            DeleteLignes(o => idLigneList.Contains(o.Id));
        }

        public void DeleteLignesOfDocument(TypeDocument typeDocument, string numeroDocument, Guid? guidUtilisateur)
        {
            DeleteLignes(o => o.TypeDocument == typeDocument && Same(o.NumeroDocument, numeroDocument));
        }

        /// <summary>
        /// The document's lines become the given ones.
        /// </summary>
        public void ReplaceDocumentLines(TypeDocument typeDocument, string numeroDocument, List<LigneDocument> lignes, Guid? guidCreateur, bool useSageProcess, List<ParametreNomenclature> parametreNomenclatureList)
        {
            Existing(typeDocument, numeroDocument);
            DeleteLignesOfDocument(typeDocument, numeroDocument, guidCreateur);
            foreach (LigneDocument ligne in lignes)
            {
                ligne.TypeDocument = typeDocument;
                ligne.NumeroDocument = numeroDocument;
                ligne.NumeroLigne = 0;
            }
            InsertLignes(lignes, guidCreateur, useSageProcess, parametreNomenclatureList);
        }

        public void UpdateInfosLibres(int idLigne, List<InfoLibre> infosLibres)
        {
            LigneDocument ligne = GetLigneDocument(idLigne);
            if (ligne == null)
            {
                throw new InvalidOperationException($"La ligne de document [{idLigne}] est introuvable.");
            }
            ligne.InfosLibres = InfosLibres.Merge(ligne.InfosLibres, infosLibres);
        }

        #endregion

        #region Types de documents

        public IEnumerable<DocumentTypeLibelle> GetListTypeDocumentLibelle()
        {
            return Store.Table<DocumentTypeLibelle>().GetList();
        }

        public DocumentTypeLibelle GetTypeDocumentLibelle(TypeDocument typeDocument)
        {
            return Store.Table<DocumentTypeLibelle>().Find(o => o.TypeDocument == typeDocument);
        }

        public DocumentTypeLibelle GetTypeDocumentInterneByLibelle(string libelle)
        {
            return Store.Table<DocumentTypeLibelle>().Find(o => Document.DomaineOf(o.TypeDocument) == DomaineDocument.DocumentInterne && Same(o.Libelle, libelle));
        }

        public IEnumerable<DocumentInterneInfo> GetListDocumentInterneInfo()
        {
            return Store.Table<DocumentInterneInfo>().GetList();
        }

        public DocumentInterneInfo GetDocumentInterneInfo(TypeDocument typeDocument)
        {
            return Store.Table<DocumentInterneInfo>().Find(o => o.TypeDocument == typeDocument);
        }

        public DocumentInterneInfo GetDocumentInterneInfo(string intitule)
        {
            return Store.Table<DocumentInterneInfo>().Find(o => Same(o.Intitule, intitule));
        }

        public List<MotifPerteDevis> GetListMotifPerteDevis()
        {
            return Store.Table<MotifPerteDevis>().GetList();
        }

        #endregion

        #region Règlement et expédition

        /// <summary>
        /// Replaces the payment conditions of the document; gives the stored conditions.
        /// </summary>
        public IList<ConditionReglementDocument> DefinirConditionReglement(TypeDocument typeDocument, string numeroDocument, List<ConditionReglementDocument> conditions)
        {
            Existing(typeDocument, numeroDocument);
            SageTable<DocumentConditionReglement> table = Store.Table<DocumentConditionReglement>();
            table.Delete(o => o.TypeDocument == typeDocument && Same(o.NumeroDocument, numeroDocument));
            table.Insert(new DocumentConditionReglement { TypeDocument = typeDocument, NumeroDocument = numeroDocument, Conditions = conditions });
            return conditions;
        }

        public IList<ConditionReglementDocument> GetConditionReglementDocuments(TypeDocument typeDocument, string numeroDocument)
        {
            return Store.Table<DocumentConditionReglement>().Find(o => o.TypeDocument == typeDocument && Same(o.NumeroDocument, numeroDocument))?.Conditions ?? new List<ConditionReglementDocument>();
        }

        /// <summary>
        /// The document's payment conditions become those of the payment model.
        /// </summary>
        public void AppliquerModeleReglement(TypeDocument typeDocument, string numeroDocument, int idModeleReglement, Guid? guidUtilisateur)
        {
            if (Store.Table<ModeleReglement>().Find(o => o.Id == idModeleReglement) == null)
            {
                throw new InvalidOperationException($"Le modèle de règlement [{idModeleReglement}] est introuvable.");
            }
            List<ConditionReglementDocument> conditions = Store.Table<ConditionReglementModele>().FindAll(o => o.IdModeleReglement == idModeleReglement)
                .Select(o => new ConditionReglementDocument
                {
                    DomaineDocument = Document.DomaineOf(typeDocument),
                    TypeDocument = typeDocument,
                    TypeDocumentOrigine = typeDocument,
                    TypeReglement = o.TypeConditionReglement
                }).ToList();
            DefinirConditionReglement(typeDocument, numeroDocument, conditions);
        }

        public void AppliquerFraisPort(TypeDocument typeDocument, string numeroDocument, decimal montantPort, TypePrix? typePrix)
        {
            Document document = Existing(typeDocument, numeroDocument);
            document.FraisExpedition = montantPort;
            document.TypePrixFraisExpedition = typePrix;
        }

        /// <summary>
        /// The document's freight becomes that of its shipping mode (ModeExpedition data); a
        /// document with no known shipping mode keeps its freight.
        /// </summary>
        public void AppliquerFraisPortDefaut(TypeDocument typeDocument, string numeroDocument)
        {
            Document document = Existing(typeDocument, numeroDocument);
            ModeExpedition mode = Store.Table<ModeExpedition>().Find(o => o.Id == document.IdModeExpedition);
            if (mode != null)
            {
                document.TypeFraisExpedition = (TypeFraisModeExpedition)mode.TypeFrais;
                document.TypePrixFraisExpedition = (TypePrix)mode.TypeCalcul;
                document.TypeFrancoPort = (TypeFrancoModeExpedition)mode.TypeFranco;
            }
        }

        /// <summary>
        /// Gives the document the shipping mode and the freight of that mode.
        /// </summary>
        public void AppliquerModeExpedition(TypeDocument typeDocument, string numeroDocument, short idModeExpedition)
        {
            Document document = Existing(typeDocument, numeroDocument);
            if (Store.Table<ModeExpedition>().Find(o => o.Id == idModeExpedition) == null)
            {
                throw new InvalidOperationException($"Le mode d'expédition [{idModeExpedition}] est introuvable.");
            }
            document.IdModeExpedition = idModeExpedition;
            AppliquerFraisPortDefaut(typeDocument, numeroDocument);
        }

        #endregion

        private IEnumerable<Document> Documents()
        {
            return Store.Table<DocumentVente>().GetList().Cast<Document>()
                .Concat(Store.Table<DocumentAchat>().GetList())
                .Concat(Store.Table<DocumentStock>().GetList())
                .Concat(Store.Table<DocumentInterne>().GetList());
        }

        private IEnumerable<LigneDocument> Lignes()
        {
            return Store.Table<LigneArticle>().GetList().Cast<LigneDocument>()
                .Concat(Store.Table<LigneTexte>().GetList())
                .Concat(Store.Table<LigneTotal>().GetList());
        }

        private List<LigneDocument> LignesOf(TypeDocument typeDocument, string numeroDocument)
        {
            return Lignes().Where(o => o.TypeDocument == typeDocument && Same(o.NumeroDocument, numeroDocument)).OrderBy(o => o.NumeroLigne).ThenBy(o => o.Id).ToList();
        }

        private int DeleteLignes(Func<LigneDocument, bool> match)
        {
            return Store.Table<LigneArticle>().Delete(match) + Store.Table<LigneTexte>().Delete(match) + Store.Table<LigneTotal>().Delete(match);
        }

        private Document Existing(TypeDocument typeDocument, string numeroDocument)
        {
            Document document = Documents().FirstOrDefault(Is(typeDocument, numeroDocument));
            if (document == null)
            {
                throw new InvalidOperationException($"Le document [{typeDocument} {numeroDocument}] est introuvable.");
            }
            return document;
        }

        /// <summary>
        /// The header's total: the sum of the amounts of its item lines.
        /// </summary>
        private T WithTotal<T>(T document) where T : Document
        {
            if (document != null)
            {
                document.TotalHT = LignesOf(document.TypeDocument, document.NumeroDocument).OfType<LigneArticle>().Sum(o => o.MontantHT);
            }
            return document;
        }

        /// <summary>
        /// The documents with their current totals, for criteria and orders on them.
        /// </summary>
        private SageTable<T> WithTotals<T>(IEnumerable<T> documents) where T : Document
        {
            return new SageTable<T>(documents.Select(WithTotal).ToList());
        }

        /// <summary>
        /// Takes the souche's next number for the type and moves the souche on by one.
        /// </summary>
        private string NextNumero(TypeDocument typeDocument)
        {
            Dictionary<TypeDocument, string> numeros;
            switch (Document.DomaineOf(typeDocument))
            {
                case DomaineDocument.Vente:
                    numeros = Store.Table<SoucheVente>().GetList().Where(o => o.EstValide).OrderBy(o => o.Id).Select(o => o.NumerosSuivants).FirstOrDefault(o => o != null && o.ContainsKey(typeDocument));
                    break;
                case DomaineDocument.Achat:
                    numeros = Store.Table<SoucheAchat>().GetList().Where(o => o.EstValide).OrderBy(o => o.Id).Select(o => o.NumerosSuivants).FirstOrDefault(o => o != null && o.ContainsKey(typeDocument));
                    break;
                case DomaineDocument.DocumentInterne:
                    numeros = Store.Table<SoucheInterne>().GetList().Where(o => o.EstValide).OrderBy(o => o.Id).Select(o => o.NumerosSuivants).FirstOrDefault(o => o != null && o.ContainsKey(typeDocument));
                    break;
                default:
                    numeros = null;
                    break;
            }
            if (numeros == null)
            {
                throw new InvalidOperationException($"Aucune souche ne numérote les documents de type [{typeDocument}].");
            }
            string numero = numeros[typeDocument];
            Match digits = Regex.Match(numero, @"\d+$");
            numeros[typeDocument] = digits.Success
                ? numero.Substring(0, digits.Index) + (long.Parse(digits.Value) + 1).ToString(CultureInfo.InvariantCulture).PadLeft(digits.Length, '0')
                : numero + "1";
            return numero;
        }

        private static Func<Document, bool> Is(TypeDocument typeDocument, string numeroDocument)
        {
            return o => o.TypeDocument == typeDocument && Same(o.NumeroDocument, numeroDocument);
        }
    }

    /// <summary>
    /// Payments of the documents.
    /// </summary>
    public class ReglementDocumentManager : StoreManager
    {
        public ReglementDocumentManager(SageStore store) : base(store)
        {
        }

        public void InsertReglements(string numeroDocument, TypeDocument typeDocument, List<Reglement> reglements, Guid? guidCreateur)
        {
            if (new DocumentManager(Store).GetDocument(typeDocument, numeroDocument) == null)
            {
                throw new InvalidOperationException($"Le document [{typeDocument} {numeroDocument}] est introuvable.");
            }
            foreach (Reglement reglement in reglements)
            {
                reglement.TypeDocument = typeDocument;
                reglement.NumeroDocument = numeroDocument;
                Store.Table<Reglement>().Insert(reglement);
            }
        }

        public Reglement GetReglement(int id)
        {
            return Store.Table<Reglement>().Find(o => o.Id == id);
        }

        public IEnumerable<Reglement> GetReglementsDocument(string numeroDocument, TypeDocument typeDocument)
        {
            return Store.Table<Reglement>().FindAll(o => o.TypeDocument == typeDocument && string.Equals(o.NumeroDocument, numeroDocument, StringComparison.OrdinalIgnoreCase));
        }
    }
}
