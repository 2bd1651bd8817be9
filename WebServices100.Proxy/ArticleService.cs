using System;
using System.Collections.Generic;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;
using System.ServiceModel;

namespace WebServices100.Proxy
{
    /// <summary>
    /// Optional-parameter defaults declared on these methods apply only when the call is made
    /// through the ArticleService type. A call made through IArticleService uses the defaults
    /// declared on the interface.
    /// </summary>
    public class ArticleService : IArticleService
    {
        /// <summary>
        /// Assigned by whichever constructor runs and never reassigned by any method, so every call
        /// on one instance goes through the same channel.
        /// </summary>
        private IArticleService channel;

        /// <summary>
        /// Calls the CreateChannel overload that takes no address, so the endpoint is left to
        /// ClientHelper.
        /// </summary>
        public ArticleService()
        {
            this.channel = ClientHelper.Instance.CreateChannel<IArticleService>();
        }

        /// <summary>
        /// Behaves the same as calling the two-argument constructor with an empty string as the
        /// token.
        /// </summary>
        public ArticleService(string adresse)
        {
            this.channel = ClientHelper.Instance.CreateChannel<IArticleService>(adresse, "");
        }

        public ArticleService(string adresse,string token)
        {
            this.channel = ClientHelper.Instance.CreateChannel<IArticleService>(adresse, token);
        }

        public bool Delete(string reference)
        {
            return channel.Delete(reference);
        }

        public Article GetArticle(string reference)
        {
            return channel.GetArticle(reference);
        }

        /// <summary>
        /// String-keyed sibling of GetArticle: it takes the same reference string but is a distinct
        /// channel operation.
        /// </summary>
        public Article ArticlesReference(string reference)
        {
            return channel.ArticlesReference(reference);
        }

        public ArticleFournisseur GetArticleFournisseur(string refArticle, string numeroTiers)
        {
            return channel.GetArticleFournisseur(refArticle, numeroTiers);
        }

        public ArticleFournisseur ArticleFournisseurs(string refArticle, string numeroTiers)
        {
            return channel.ArticleFournisseurs(refArticle, numeroTiers);
        }

        /// <summary>
        /// When criteria is omitted it is forwarded as null; no empty filter object is built in its
        /// place.
        /// </summary>
        public List<ArticleFournisseur> GetArticleFournisseurList(Criteria criteria = null)
        {
            return channel.GetArticleFournisseurList(criteria);
        }

        /// <summary>
        /// Catalogues are fetched by int here and by string in CatalogueById, with no conversion
        /// between the two. For example, GetCatalogue(5) and CatalogueById("5") are two separate
        /// requests.
        /// </summary>
        public Catalogue GetCatalogue(int id)
        {
            return channel.GetCatalogue(id);
        }

        public Catalogue CatalogueById(string id)
        {
            return channel.CatalogueById(id);
        }

        public List<Catalogue> GetCatalogueList()
        {
            return channel.GetCatalogueList();
        }

        public List<Catalogue> Catalogues()
        {
            return channel.Catalogues();
        }

        public List<Catalogue> GetCataloguesByParent(int parentId)
        {
            return channel.GetCataloguesByParent(parentId);
        }

        public List<Catalogue> CatalogueParent(string id)
        {
            return channel.CatalogueParent(id);
        }

        public List<Catalogue> CataloguesRacines()
        {
            return channel.CataloguesRacines();
        }

        public List<Catalogue> GetCatalogueRacineList()
        {
            return channel.GetCatalogueRacineList();
        }

        public int GetCount(Criteria criteria = null)
        {
            return channel.GetCount(criteria);
        }

        /// <summary>
        /// Paging values pass through untouched. GetList(null, null, 2, 50) sends pageNumber 2 and
        /// rowsPerPage 50, and the default zeros are sent as zeros, so whatever zero means is
        /// decided by the service.
        /// </summary>
        public List<Article> GetList(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            return channel.GetList(criteria, orders, pageNumber, rowsPerPage);
        }

        public List<Article> Articles(int pageNumber = 0, int rowsPerPage = 0)
        {
            return channel.Articles(pageNumber, rowsPerPage);
        }

        public List<NomenclatureArticle> GetNomenclature(string refArticle, int idGamme1 = 0, int idGamme2 = 0)
        {
            return channel.GetNomenclature(refArticle, idGamme1, idGamme2);
        }

        /// <summary>
        /// The gamme identifiers are strings here, with the text "0" as their default, mirroring
        /// the int zeros of GetNomenclature. The proxy does not parse them.
        /// </summary>
        public List<NomenclatureArticle> Nomenclatures(string refArticle, string idGamme1 = "0", string idGamme2 = "0")
        {
            return channel.Nomenclatures(refArticle, idGamme1, idGamme2);
        }

        /// <summary>
        /// Takes the field identifier as a short, while StatistiquesArticleById takes a string;
        /// each returns a single StatistiqueArticle.
        /// </summary>
        public StatistiqueArticle GetStatistiqueArticleListByIdChamp(short idChamp)
        {
            return channel.GetStatistiqueArticleListByIdChamp(idChamp);
        }

        public StatistiqueArticle StatistiquesArticleById(string id)
        {
            return channel.StatistiquesArticleById(id);
        }

        public List<StatistiqueArticle> GetStatistiqueList()
        {
            return channel.GetStatistiqueList();
        }

        public List<StatistiqueArticle> StatistiquesArticle()
        {
            return channel.StatistiquesArticle();
        }

        public UniteVente GetUniteVenteById(int id)
        {
            return channel.GetUniteVenteById(id);
        }

        public UniteVente UnitesVenteById(string id)
        {
            return channel.UnitesVenteById(id);
        }

        public UniteVente GetUniteVenteByName(string name)
        {
            return channel.GetUniteVenteByName(name);
        }

        public UniteVente UnitesVenteName(string name)
        {
            return channel.UnitesVenteName(name);
        }

        public List<UniteVente> GetUniteVenteList()
        {
            return channel.GetUniteVenteList();
        }

        public List<UniteVente> UnitesVente()
        {
            return channel.UnitesVente();
        }

        /// <summary>
        /// When omitted, useSageProcess is sent as true and guidCreateur as null. The returned
        /// Article is whatever the channel returns.
        /// </summary>
        public Article Insert(Article article, bool useSageProcess = true, Guid? guidCreateur = null)
        {
            return channel.Insert(article, useSageProcess, guidCreateur);
        }

        /// <summary>
        /// Unlike Insert, Update has no process flag; only the optional user Guid travels with the
        /// article.
        /// </summary>
        public Article Update(Article article, Guid? guidUtilisateur = null)
        {
            return channel.Update(article, guidUtilisateur);
        }

        public IList<EnumereConditionnement> GetEnumereConditionnementList(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            return channel.GetEnumereConditionnementList(criteria, orders, pageNumber, rowsPerPage);
        }

        public IList<EnumereConditionnement> EnumereConditionnementByRefArticle(string refArticle)
        {
            return channel.EnumereConditionnementByRefArticle(refArticle);
        }

        public IList<EnumereConditionnement> GetEnumereConditionnementByRefArticle(string refArticle)
        {
            return channel.GetEnumereConditionnementByRefArticle(refArticle);
        }

        public IList<EnumereConditionnement> EnumereConditionnementByIdConditionnement(string idConditionnement)
        {
            return channel.EnumereConditionnementByIdConditionnement(idConditionnement);
        }

        /// <summary>
        /// Int-keyed form of the lookup; EnumereConditionnementByIdConditionnement takes the same
        /// identifier as a string and is a separate channel call.
        /// </summary>
        public IList<EnumereConditionnement> GetEnumereConditionnementByIdConditionnement(int idConditionnement)
        {
            return channel.GetEnumereConditionnementByIdConditionnement(idConditionnement);
        }

        public IList<ConditionnementArticle> GetConditionnementArticleList(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            return channel.GetConditionnementArticleList(criteria, orders, pageNumber, rowsPerPage);
        }

        public IList<ConditionnementArticle> GetConditionnementArticleListByRefArticle(string refArticle)
        {
            return channel.GetConditionnementArticleListByRefArticle(refArticle);
        }

        public IList<ConditionnementArticle> ConditionnementArticleListByRefArticle(string refArticle)
        {
            return channel.ConditionnementArticleListByRefArticle(refArticle);
        }

        public IList<Conditionnement> ConditionnementList()
        {
            return channel.ConditionnementList();
        }

        public IList<Conditionnement> GetConditionnementList()
        {
            return channel.GetConditionnementList();
        }
    }
}
