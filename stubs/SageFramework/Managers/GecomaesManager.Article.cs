// Part of the accounting framework stand-in (see SageManager.cs): the items and their suppliers,
// nomenclatures, catalogues, statistics, sales units and packaging.
using System;
using System.Collections.Generic;
using System.Linq;
using Veldevo.SageFramework.DataModel;

namespace Veldevo.SageFramework.Managers
{
    public partial class GecomaesManager
    {
        public ArticleManager ArticleManager => new ArticleManager(Store);
    }

    /// <summary>
    /// Items: standard items and items with ranges are kept in a table of their own kind and read
    /// together.
    /// </summary>
    public class ArticleManager : StoreManager
    {
        public ArticleManager(SageStore store) : base(store)
        {
        }

        private List<Article> Articles()
        {
            return Store.Table<ArticleStandard>().GetList().Cast<Article>().Concat(Store.Table<ArticleGamme>().GetList()).ToList();
        }

        private static bool IsReference(Article article, string reference)
        {
            return string.Equals(article.Reference, reference, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The stored item with that reference, or an error when there is none.
        /// </summary>
        internal static Article Require(SageStore store, string reference)
        {
            return new ArticleManager(store).GetArticle(reference) ?? throw new InvalidOperationException($"L'article [{reference}] est introuvable.");
        }

        /// <summary>
        /// The item, or null when the reference is unknown.
        /// </summary>
        public Article GetArticle(string reference)
        {
            return Articles().FirstOrDefault(o => IsReference(o, reference));
        }

        public List<Article> GetList(Criteria criteria, List<Order> orders, int pageNumber, int rowsPerPage)
        {
            return new SageTable<Article>(Articles()).GetList(criteria, orders, pageNumber, rowsPerPage);
        }

        public int GetCount(Criteria criteria)
        {
            return new SageTable<Article>(Articles()).GetCount(criteria);
        }

        public void Insert(Article article, Guid? guidCreateur, bool useSageProcess)
        {
            if (article is ArticleGamme gamme)
                Store.Table<ArticleGamme>().Insert(gamme);
            else
                Store.Table<ArticleStandard>().Insert((ArticleStandard)article);
        }

        /// <summary>
        /// Replaces the stored item; the image, family, designation and sale price, which the data
        /// contract does not carry, keep their stored values (FileService sets the image on the stored
        /// item itself).
        /// </summary>
        public void Update(Article article, Guid? guidUtilisateur = null)
        {
            Article stored = GetArticle(article.Reference);
            if (stored != null)
            {
                article.Photo = stored.Photo;
                article.CodeFamille = stored.CodeFamille;
                article.Designation = stored.Designation;
                article.PrixVente = stored.PrixVente;
            }
            if (article is ArticleGamme gamme)
                Store.Table<ArticleGamme>().Update(o => IsReference(o, article.Reference), gamme);
            else
                Store.Table<ArticleStandard>().Update(o => IsReference(o, article.Reference), (ArticleStandard)article);
        }

        public void Delete(string reference)
        {
            if (Store.Table<ArticleStandard>().Delete(o => IsReference(o, reference)) + Store.Table<ArticleGamme>().Delete(o => IsReference(o, reference)) == 0)
            {
                throw new InvalidOperationException($"L'article {reference} n'existe pas.");
            }
        }

        public ArticleFournisseur GetArticleFournisseur(string refArticle, string numeroTiers)
        {
            return Store.Table<ArticleFournisseur>().Find(o => string.Equals(o.RefArticle, refArticle, StringComparison.OrdinalIgnoreCase) && string.Equals(o.NumeroTiers, numeroTiers, StringComparison.OrdinalIgnoreCase));
        }

        public List<ArticleFournisseur> GetArticleFournisseurList(Criteria criteria)
        {
            return Store.Table<ArticleFournisseur>().GetList(criteria);
        }

        public List<NomenclatureArticle> GetNomenclature(string refArticle, int idGamme1, int idGamme2)
        {
            return Store.Table<NomenclatureArticle>().FindAll(o => string.Equals(o.RefArticle, refArticle, StringComparison.OrdinalIgnoreCase) && o.IdGamme1 == idGamme1 && o.IdGamme2 == idGamme2);
        }

        /// <summary>
        /// A catalogue as read from the table, with its sub-catalogues (the rows that name it as
        /// parent) at every depth.
        /// </summary>
        private Catalogue WithSousCatalogues(Catalogue catalogue)
        {
            if (catalogue == null)
                return null;
            Catalogue result = new Catalogue { Id = catalogue.Id, IdParent = catalogue.IdParent };
            result.SousCatalogues.AddRange(GetCataloguesByParent(catalogue.Id));
            return result;
        }

        public Catalogue GetCatalogue(int id)
        {
            return WithSousCatalogues(Store.Table<Catalogue>().Find(o => o.Id == id));
        }

        public List<Catalogue> GetCatalogueList()
        {
            return Store.Table<Catalogue>().GetList().Select(WithSousCatalogues).ToList();
        }

        public List<Catalogue> GetCataloguesByParent(int parentId)
        {
            return Store.Table<Catalogue>().FindAll(o => o.IdParent == parentId && o.Id != parentId).Select(WithSousCatalogues).ToList();
        }

        public List<Catalogue> GetCataloguesRacines()
        {
            return GetCataloguesByParent(0);
        }

        public StatistiqueArticle GetStatistiqueArticleListByIdChamp(short idChamp)
        {
            return Store.Table<StatistiqueArticle>().Find(o => o.IdChamp == idChamp);
        }

        public List<StatistiqueArticle> GetStatistiqueList()
        {
            return Store.Table<StatistiqueArticle>().GetList();
        }

        public UniteVente GetUniteVenteById(int id)
        {
            return Store.Table<UniteVente>().Find(o => o.Id == id);
        }

        public UniteVente GetUniteVenteByName(string name)
        {
            return Store.Table<UniteVente>().Find(o => string.Equals(o.Intitule, name, StringComparison.OrdinalIgnoreCase));
        }

        public List<UniteVente> GetUniteVenteList()
        {
            return Store.Table<UniteVente>().GetList();
        }

        public List<EnumereConditionnement> GetEnumereConditionnementList(Criteria criteria, List<Order> orders, int pageNumber, int rowsPerPage)
        {
            return Store.Table<EnumereConditionnement>().GetList(criteria, orders, pageNumber, rowsPerPage);
        }

        public List<EnumereConditionnement> GetEnumereConditionnementByRefArticle(string refArticle)
        {
            return Store.Table<EnumereConditionnement>().FindAll(o => string.Equals(o.RefArticle, refArticle, StringComparison.OrdinalIgnoreCase));
        }

        public List<EnumereConditionnement> GetEnumereConditionnementByIdConditionnement(int idConditionnement)
        {
            return Store.Table<EnumereConditionnement>().FindAll(o => o.IdConditionnement == idConditionnement);
        }

        public List<ConditionnementArticle> GetConditionnementArticleList(Criteria criteria, List<Order> orders, int pageNumber, int rowsPerPage)
        {
            return Store.Table<ConditionnementArticle>().GetList(criteria, orders, pageNumber, rowsPerPage);
        }

        public List<ConditionnementArticle> GetConditionnementArticleListByRefArticle(string refArticle)
        {
            return Store.Table<ConditionnementArticle>().FindAll(o => string.Equals(o.RefArticle, refArticle, StringComparison.OrdinalIgnoreCase));
        }

        public List<Conditionnement> GetConditionnementList()
        {
            return Store.Table<Conditionnement>().GetList();
        }
    }
}
