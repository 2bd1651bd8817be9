/*
 * Declares the WCF operations for articles and their related data. This covers supplier links,
 * catalogues, bills of materials, statistic fields, sales units, packaging and the article list
 * with criteria, sort orders and paging. Most reads are exposed twice. One form takes typed ids
 * and is usually prefixed with Get. The other takes the id as a string or has a plural name. Both
 * forms sit side by side as separate operations.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using WebServices100.Model.DataContract;

namespace WebServices100.ServiceContracts.ServiceContract
{
    [ServiceContract]
    public interface IArticleService
    {
        /// <summary>
        /// Keyed by the article reference string, which the other operations also use as
        /// refArticle.
        /// </summary>
        [OperationContract]
        bool Delete(string reference);

        [OperationContract]
        Article GetArticle(string reference);

        /// <summary>
        /// Same key as GetArticle. Despite the plural name it returns a single Article.
        /// </summary>
        [OperationContract]
        Article ArticlesReference(string reference);

        [OperationContract]
        ArticleFournisseur GetArticleFournisseur(string refArticle, string numeroTiers);

        /// <summary>
        /// Same parameters as GetArticleFournisseur. Despite the plural name it returns a single
        /// ArticleFournisseur.
        /// </summary>
        [OperationContract]
        ArticleFournisseur ArticleFournisseurs(string refArticle, string numeroTiers);

        [OperationContract]
        List<ArticleFournisseur> GetArticleFournisseurList(Criteria criteria = null);

        [OperationContract]
        Catalogue GetCatalogue(int id);

        /// <summary>
        /// String-id form of GetCatalogue, which takes an int.
        /// </summary>
        [OperationContract]
        Catalogue CatalogueById(string id);

        [OperationContract]
        List<Catalogue> GetCatalogueList();

        [OperationContract]
        List<Catalogue> Catalogues();

        [OperationContract]
        List<Catalogue> GetCataloguesByParent(int parentId);

        /// <summary>
        /// Takes the parent id as a string, where GetCataloguesByParent takes an int.
        /// </summary>
        [OperationContract]
        List<Catalogue> CatalogueParent(string id);

        /// <summary>
        /// Root catalogues, listed without a parent id. GetCatalogueRacineList is the paired name.
        /// </summary>
        [OperationContract]
        List<Catalogue> CataloguesRacines();

        [OperationContract]
        List<Catalogue> GetCatalogueRacineList();

        [OperationContract]
        int GetCount(Criteria criteria = null);

        [OperationContract]
        List<Article> GetList(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0);

        /// <summary>
        /// Paging only, with no criteria or sort orders.
        /// </summary>
        [OperationContract]
        List<Article> Articles(int pageNumber = 0, int rowsPerPage = 0);

        /// <summary>
        /// The range ids default to 0, so a caller naming only the reference gets the call with
        /// both set to 0.
        /// </summary>
        [OperationContract]
        List<NomenclatureArticle> GetNomenclature(string refArticle, int idGamme1 = 0, int idGamme2 = 0);

        /// <summary>
        /// Same call as GetNomenclature, but the range ids are strings whose default "0" mirrors
        /// the integer default.
        /// </summary>
        [OperationContract]
        List<NomenclatureArticle> Nomenclatures(string refArticle, string idGamme1 = "0", string idGamme2 = "0");

        /// <summary>
        /// Returns one StatistiqueArticle, the field with its list of values, for the given short
        /// field id.
        /// </summary>
        [OperationContract]
        StatistiqueArticle GetStatistiqueArticleListByIdChamp(short idChamp);

        [OperationContract]
        StatistiqueArticle StatistiquesArticleById(string id);

        /// <summary>
        /// Returns each statistic field, each with its own value list.
        /// </summary>
        [OperationContract]
        List<StatistiqueArticle> GetStatistiqueList();

        [OperationContract]
        List<StatistiqueArticle> StatistiquesArticle();

        [OperationContract]
        UniteVente GetUniteVenteById(int id);

        [OperationContract]
        UniteVente UnitesVenteById(string id);

        /// <summary>
        /// Looks up a sales unit by its label instead of its integer id.
        /// </summary>
        [OperationContract]
        UniteVente GetUniteVenteByName(string name);

        [OperationContract]
        UniteVente UnitesVenteName(string name);

        [OperationContract]
        List<UniteVente> GetUniteVenteList();

        [OperationContract]
        List<UniteVente> UnitesVente();

        /// <summary>
        /// useSageProcess defaults to true and guidCreateur to null, so a caller that omits both
        /// gets those values.
        /// </summary>
        [OperationContract]
        Article Insert(Article article, bool useSageProcess = true, Guid? guidCreateur = null);

        /// <summary>
        /// Unlike Insert, there is no useSageProcess flag here, only the optional user guid.
        /// </summary>
        [OperationContract]
        Article Update(Article article, Guid? guidUtilisateur = null);

        [OperationContract]
        IList<EnumereConditionnement> GetEnumereConditionnementList(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0);

        /// <summary>
        /// Keyed by article reference, like GetEnumereConditionnementByRefArticle below.
        /// </summary>
        [OperationContract]
        IList<EnumereConditionnement> EnumereConditionnementByRefArticle(string refArticle);

        [OperationContract]
        IList<EnumereConditionnement> GetEnumereConditionnementByRefArticle(string refArticle);

        /// <summary>
        /// String-id form of GetEnumereConditionnementByIdConditionnement, which takes an int.
        /// </summary>
        [OperationContract]
        IList<EnumereConditionnement> EnumereConditionnementByIdConditionnement(string idConditionnement);

        [OperationContract]
        IList<EnumereConditionnement> GetEnumereConditionnementByIdConditionnement(int idConditionnement);

        [OperationContract]
        IList<ConditionnementArticle> GetConditionnementArticleList(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0);

        [OperationContract]
        IList<ConditionnementArticle> GetConditionnementArticleListByRefArticle(string refArticle);

        [OperationContract]
        IList<ConditionnementArticle> ConditionnementArticleListByRefArticle(string refArticle);

        /// <summary>
        /// Unfiltered list with no parameters, paired with GetConditionnementList.
        /// </summary>
        [OperationContract]
        IList<Conditionnement> ConditionnementList();

        [OperationContract]
        IList<Conditionnement> GetConditionnementList();
    }
}
