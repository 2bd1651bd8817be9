using System;
using System.Collections.Generic;
using System.Linq;
using WebServices100.Core.Helpers;
using WebServices100.Core.Mappers;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;
using Veldevo.SageFramework.Common;
using Article = WebServices100.Model.DataContract.Article;

namespace WebServices100.Core
{
    /// <summary>
    /// Classe de service Article
    /// </summary>
    public class ArticleService : IArticleService
    {
        /// <summary>
        /// Retourner un article
        /// </summary>
        /// <param name="reference">Référence de l'article</param>
        /// <returns>Article</returns>
        /// <exception cref="ArgumentException"> Champs obligatoire${n} FieldNameError</exception>
        /// <exception cref="InvalidArgumentException">Type non valide${n} FieldNameError</exception>
        public Article GetArticle(string reference)
        {
            // Every exception, including the argument checks, is turned into a service fault in
            // the catch block below.
            try
            {
                //Controle
                if (string.IsNullOrWhiteSpace(reference))
                    ExceptionHelper.Instance.ThrowArgumentException("reference");

                // A blank or whitespace-only reference has already been rejected, so only a
                // non-empty reference reaches the manager.
                var sm = ManagerHelper.Instance.SageManager;
                return ArticleMapper.Instance.Map(sm.Gecomaes.ArticleManager.GetArticle(reference));
            }
            catch (Exception ex)
            {
                // Converts any exception into a service fault; the throw that follows is reached
                // only if the helper returns.
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }


        /// <summary>
        /// Retourner un article
        /// </summary>
        /// <param name="reference">Référence de l'article</param>
        /// <returns>Article</returns>
        /// <exception cref="ArgumentException"> Champs obligatoire${n} FieldNameError</exception>
        /// <exception cref="InvalidArgumentException">Type non valide${n} FieldNameError</exception>
        public Article ArticlesReference(string reference)
        {
            return GetArticle(reference);
        }

        /// <summary>
        /// Retourner une article fournisseur
        /// </summary>
        /// <param name="refArticle">Référence de l'article</param>
        /// <param name="numeroTiers">Numero du fournisseur</param>
        /// <returns>Article</returns>
        /// <exception cref="ArgumentException"> Champs obligatoire${n} FieldNameError</exception>
        /// <exception cref="NotExistException"> TypeIdentificationEntityError</exception>
        /// <exception cref="InvalidArgumentException">Type non valide${n} FieldNameError</exception>
        public ArticleFournisseur GetArticleFournisseur(string refArticle, string numeroTiers)
        {
            // Both keys are required; if either one is blank, the error names both fields
            // together.
            try
            {
                //Controle
                if (string.IsNullOrWhiteSpace(refArticle) || string.IsNullOrWhiteSpace(numeroTiers))
                    ExceptionHelper.Instance.ThrowArgumentException("refArticle", "numeroTiers");

                var sm = ManagerHelper.Instance.SageManager;
                // The same mapper overload set handles supplier articles, with the overload chosen
                // by the manager's return type.
                return ArticleMapper.Instance.Map(sm.Gecomaes.ArticleManager.GetArticleFournisseur(refArticle, numeroTiers));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }


        /// <summary>
        /// Retourner une article fournisseur
        /// </summary>
        /// <param name="refArticle">Référence de l'article</param>
        /// <param name="numeroTiers">Numero du fournisseur</param>
        /// <returns>Article</returns>
        /// <exception cref="ArgumentException"> Champs obligatoire${n} FieldNameError</exception>
        /// <exception cref="NotExistException"> TypeIdentificationEntityError</exception>
        /// <exception cref="InvalidArgumentException">Type non valide${n} FieldNameError</exception>
        public ArticleFournisseur ArticleFournisseurs(string refArticle, string numeroTiers)
        {
            return GetArticleFournisseur(refArticle, numeroTiers);
        }

        /// <summary>
        /// Retourne la liste des articles fournisseurs répondant aux critères
        /// </summary>
        /// <param name="criteria">Critères de selections</param>
        /// <returns>Liste des article fournisseur</returns>
        public List<ArticleFournisseur> GetArticleFournisseurList(Criteria criteria = null)
        {
            // No argument check is made here: a null criteria is mapped and passed as is, so the
            // filtering is decided by the manager.
            try
            {
                var sm = ManagerHelper.Instance.SageManager;

                // ToList forces the query to run inside the try block, so that data access errors
                // are reported as faults.
                return ArticleMapper.Instance.Map(sm.Gecomaes.ArticleManager.GetArticleFournisseurList(CommonMapper.Instance.Map(criteria)).ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }


        /// <summary>
        /// Retourner un catalogue
        /// </summary>
        /// <param name="id">Numéro du catalogue</param>
        /// <returns>catalogue</returns>
        public Catalogue GetCatalogue(int id)
        {
            try
            {
                var sm = ManagerHelper.Instance.SageManager;
                // The int identifier goes straight to the manager with no range check; a zero or
                // negative number is not rejected here.
                return ArticleMapper.Instance.Map(sm.Gecomaes.ArticleManager.GetCatalogue(id));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }


        /// <summary>
        /// Retourner un catalogue
        /// </summary>
        /// <param name="id">Numéro du catalogue</param>
        /// <returns>catalogue</returns>
        public Catalogue CatalogueById(string id)
        {
            try
            {
                #region Controle types
                // The catalogue number is parsed as an int, unlike the collaborator identifier,
                // which is limited to a short; text that is not an int is reported on the field
                // "id".
                int idOut = 0;
                if (!int.TryParse(id, out idOut))
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string> { "id" });
                #endregion

                // Reached only after a successful parse, because the check above throws on
                // failure.
                return GetCatalogue(idOut);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }


        /// <summary>
        /// Retourner la liste des catalogues
        /// </summary>   
        /// <returns>Liste des catalogues</returns>
        public List<Catalogue> GetCatalogueList()
        {
            try
            {
                var sm = ManagerHelper.Instance.SageManager;
                // The full catalogue list is returned with no paging.
                return ArticleMapper.Instance.Map(sm.Gecomaes.ArticleManager.GetCatalogueList().ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }


        /// <summary>
        /// Retourner la liste des catalogues
        /// </summary>   
        /// <returns>Liste des catalogues</returns>
        public List<Catalogue> Catalogues()
        {
            return GetCatalogueList();
        }


        /// <summary>
        /// Retourner la liste des catalogues
        /// </summary>       
        /// <param name="parentId">Numéro du catalogue parent</param>
        /// <returns>Liste des catalogues</returns>
        /// <exception cref="ArgumentException"> Champs obligatoire${n} FieldNameError</exception>
        /// <exception cref="InvalidArgumentException">Type non valide${n} FieldNameError</exception>
        public List<Catalogue> GetCataloguesByParent(int parentId)
        {
            try
            {
                var sm = ManagerHelper.Instance.SageManager;
                // Returns the child catalogues of the given parent; the parent number is passed on
                // unchecked.
                return ArticleMapper.Instance.Map(sm.Gecomaes.ArticleManager.GetCataloguesByParent(parentId).ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }


        /// <summary>
        /// Retourner la liste des catalogues
        /// </summary>       
        /// <param name="id">Numéro du catalogue parent</param>
        /// <returns>Liste des catalogues</returns>
        /// <exception cref="ArgumentException"> Champs obligatoire${n} FieldNameError</exception>
        /// <exception cref="InvalidArgumentException">Type non valide${n} FieldNameError</exception>
        public List<Catalogue> CatalogueParent(string id)
        {
            try
            {
                #region Controle types
                int idOut = 0;
                // The route text is parsed into the parent number; a value that is not an int is
                // reported on the field "id", even though the value is a parent number.
                if (!int.TryParse(id, out idOut))
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string> { "id" });
                #endregion

                return GetCataloguesByParent(idOut);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Retourner la liste des catalogues racines
        /// </summary>       
        /// <returns>Liste des catalogues</returns>
        public List<Catalogue> CataloguesRacines()
        {
            return GetCatalogueRacineList();
        }


        /// <summary>
        /// Retourner la liste des catalogues racines
        /// </summary>       
        /// <returns>Liste des catalogues</returns>
        public List<Catalogue> GetCatalogueRacineList()
        {
            try
            {
                var sm = ManagerHelper.Instance.SageManager;
                // Materialised before mapping so that query errors are caught here.
                return ArticleMapper.Instance.Map(sm.Gecomaes.ArticleManager.GetCataloguesRacines().ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }


        /// <summary>
        /// Retourne le nombre d'enregistrements répondant aux critères
        /// </summary>
        /// <param name="criteria">Critères</param> 
        /// <returns>Nombre d'enregistrements</returns>    
        public int GetCount(Criteria criteria = null)
        {
            try
            {
                // A null criteria is mapped and forwarded, so the count follows the manager's
                // handling of that case.
                return ManagerHelper.Instance.SageManager.Gecomaes.ArticleManager.GetCount(CommonMapper.Instance.Map(criteria));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }


        /// <summary>
        /// Retourner la liste des articles
        /// </summary>
        /// <param name="criteria">Critères de selections</param>
        /// <param name="orders">Critères de tri</param>
        /// <param name="pageNumber">Numero de page</param>
        /// <param name="rowsPerPage">Taille de page</param>        
        /// <returns>Liste des articles</returns>
        /// <exception cref="ArgumentException"> Champs obligatoire${n} FieldNameError</exception>
        /// <exception cref="InvalidArgumentException">Type non valide${n} FieldNameError</exception>
        public List<Article> GetList(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0,
                                                                  int rowsPerPage = 0)
        {
            try
            {
                // Criteria and orders are mapped separately and may both be null; the page
                // arguments are passed on unchanged.
                var sm = ManagerHelper.Instance.SageManager;

                // ToList runs the paged query inside the try block before the result list is
                // mapped.
                return
                    ArticleMapper.Instance.Map(sm.Gecomaes.ArticleManager.GetList(CommonMapper.Instance.Map(criteria),
                                                                                              CommonMapper.Instance.Map(
                                                                                                  orders),
                                                                                              pageNumber, rowsPerPage).ToList()
                        );
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Retourner la liste des articles
        /// </summary>        
        /// <param name="pageNumber">Numero de page</param>
        /// <param name="rowsPerPage">Taille de page</param>        
        /// <returns>Liste des articles</returns>
        /// <exception cref="ArgumentException"> Champs obligatoire${n} FieldNameError</exception>
        /// <exception cref="InvalidArgumentException">Type non valide${n} FieldNameError</exception>
        public List<Article> Articles(int pageNumber = 0, int rowsPerPage = 0)
        {
            // Lists all articles unfiltered and unsorted, paging only.
            return GetList(null, null, pageNumber, rowsPerPage);
        }

        /// <summary>
        /// Retourner une nomenclature d'un article
        /// </summary>
        /// <param name="refArticle">Référence de l'article</param>
        /// <param name="idGamme1">identifiant de la premiere gamme</param>
        /// <param name="idGamme2">identifant de la seconde gamme</param>
        /// <returns>Liste des nomenclatures d'article</returns>
        /// <exception cref="ArgumentException"> Champs obligatoire${n} FieldNameError</exception>
        /// <exception cref="InvalidArgumentException">Type non valide${n} FieldNameError</exception>
        public List<NomenclatureArticle> GetNomenclature(string refArticle, int idGamme1 = 0, int idGamme2 = 0)
        {
            // A zero for either range identifier is forwarded as is; how zero is treated is left
            // to the manager.
            try
            {
                //Controle
                if (string.IsNullOrWhiteSpace(refArticle))
                    ExceptionHelper.Instance.ThrowArgumentException("refArticle");

                // Only the article reference is checked; the two range identifiers are not
                // validated here.
                var sm = ManagerHelper.Instance.SageManager;
                return ArticleMapper.Instance.Map(sm.Gecomaes.ArticleManager.GetNomenclature(refArticle, idGamme1, idGamme2).ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }


        /// <summary>
        /// Retourner une nomenclature d'un article
        /// </summary>
        /// <param name="refArticle">Référence de l'article</param>
        /// <param name="idGamme1">identifiant de la premiere gamme</param>
        /// <param name="idGamme2">identifant de la seconde gamme</param>
        /// <returns>Liste des nomenclatures d'article</returns>
        /// <exception cref="ArgumentException"> Champs obligatoire${n} FieldNameError</exception>
        /// <exception cref="InvalidArgumentException">Type non valide${n} FieldNameError</exception>
        public List<NomenclatureArticle> Nomenclatures(string refArticle, string idGamme1 = "0", string idGamme2 = "0")
        {
            try
            {
                #region Controle types

                int idGamme1Out = 0;
                int idGamme2Out = 0;

                // Parse failures are collected so that a single fault can name every bad field:
                // for "a" and "b" the fault lists both idGamme1 and idGamme2.
                List<string> champsBadType = new List<string>();

                // The string defaults of "0" parse to 0, which matches the int defaults of
                // GetNomenclature.
                if (!int.TryParse(idGamme1, out idGamme1Out))
                    champsBadType.Add("idGamme1");
                if (!int.TryParse(idGamme2, out idGamme2Out))
                    champsBadType.Add("idGamme2");

                // The error is thrown only after both fields have been checked, never after the
                // first failure.
                if (champsBadType.Count > 0)
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(champsBadType);

                #endregion

                // The reference is checked inside GetNomenclature, so a blank reference with valid
                // ranges is still rejected as a missing field.
                return GetNomenclature(refArticle, idGamme1Out, idGamme2Out);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }
        /// <summary>
        /// Retourner une statistique article
        /// </summary>
        /// <param name="idChamp">identifiant du champ</param>
        /// <returns>Statistique Article</returns>
        /// <exception cref="ArgumentException"> Champs obligatoire${n} FieldNameError</exception>
        /// <exception cref="InvalidArgumentException">Type non valide${n} FieldNameError</exception>
        public StatistiqueArticle GetStatistiqueArticleListByIdChamp(short idChamp)
        {
            try
            {
                var sm = ManagerHelper.Instance.SageManager;
                // Despite the List in the method name, the manager call returns a single
                // statistic, which is mapped to one object.
                return ArticleMapper.Instance.Map(sm.Gecomaes.ArticleManager.GetStatistiqueArticleListByIdChamp(idChamp));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Retourner une statistique article
        /// </summary>
        /// <param name="id">identifiant du champ </param>
        /// <returns>Statistique Article</returns>
        /// <exception cref="ArgumentException"> Champs obligatoire${n} FieldNameError</exception>
        /// <exception cref="InvalidArgumentException">Type non valide${n} FieldNameError</exception>
        public StatistiqueArticle StatistiquesArticleById(string id)
        {
            try
            {
                #region Controle types

                // The field identifier must fit in a short to match the typed method; a value such
                // as "70000" is rejected as an invalid type on the field "id".
                short idOut = 0;
                if (!short.TryParse(id, out idOut))
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string> { "id" });

                #endregion

                return GetStatistiqueArticleListByIdChamp(idOut);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Retourner une liste de statistiques article
        /// </summary>       
        /// <returns>Liste des statistiques article</returns>
        /// <exception cref="ArgumentException"> Champs obligatoire${n} FieldNameError</exception>
        /// <exception cref="InvalidArgumentException">Type non valide${n} FieldNameError</exception>
        public List<StatistiqueArticle> GetStatistiqueList()
        {
            try
            {
                var sm = ManagerHelper.Instance.SageManager;
                // All article statistics are returned, with no filter.
                return ArticleMapper.Instance.Map(sm.Gecomaes.ArticleManager.GetStatistiqueList().ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Retourner une liste de statistiques article
        /// </summary>       
        /// <returns>Liste des statistiques article</returns>
        /// <exception cref="ArgumentException"> Champs obligatoire${n} FieldNameError</exception>
        /// <exception cref="InvalidArgumentException">Type non valide${n} FieldNameError</exception>
        public List<StatistiqueArticle> StatistiquesArticle()
        {
            return GetStatistiqueList();
        }

        /// <summary>
        /// Retourner l'unite de vente à partir de l'id
        /// </summary>
        /// <param name="id">identifiant de l'unité de vente</param>
        /// <returns>Unité de vente</returns>
        public UniteVente GetUniteVenteById(int id)
        {
            try
            {
                var sm = ManagerHelper.Instance.SageManager;
                // The unit identifier is forwarded without a range check.
                return ArticleMapper.Instance.Map(sm.Gecomaes.ArticleManager.GetUniteVenteById(id));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Retourner l'unite de vente à partir de l'id
        /// </summary>
        /// <param name="id">identifiant de l'unité de vente</param>
        /// <returns>Unité de vente</returns>
        public UniteVente UnitesVenteById(string id)
        {
            try
            {
                #region Controle types

                // Text that is not an int is reported on the field "id"; the zero default is never
                // sent, because the check throws first.
                int idOut = 0;
                if (!int.TryParse(id, out idOut))
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string> { "id" });

                #endregion

                return GetUniteVenteById(idOut);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }
        /// <summary>
        /// Retourner l'unite de vente par le nom
        /// </summary>
        /// <param name="name">nom de l'unité de vente</param>
        /// <returns>Unité de vente</returns>
        public UniteVente GetUniteVenteByName(string name)
        {
            try
            {
                //Controle
                if (string.IsNullOrWhiteSpace(name))
                    ExceptionHelper.Instance.ThrowArgumentException("name");

                var sm = ManagerHelper.Instance.SageManager;
                return ArticleMapper.Instance.Map(sm.Gecomaes.ArticleManager.GetUniteVenteByName(name));

            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Retourner l'unite de vente par le nom
        /// </summary>
        /// <param name="name">nom de l'unité de vente</param>
        /// <returns>Unité de vente</returns>
        public UniteVente UnitesVenteName(string name)
        {
            return GetUniteVenteByName(name);
        }

        /// <summary>
        /// Retourner une liste unité de vente
        /// </summary>        
        /// <returns>Liste des unité de vente</returns>
        public List<UniteVente> GetUniteVenteList()
        {
            try
            {
                var sm = ManagerHelper.Instance.SageManager;
                // The full list of sales units is returned, with no paging.
                return ArticleMapper.Instance.Map(sm.Gecomaes.ArticleManager.GetUniteVenteList().ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Retourner une liste unité de vente
        /// </summary>        
        /// <returns>Liste des unité de vente</returns>
        public List<UniteVente> UnitesVente()
        {
            return GetUniteVenteList();
        }

        /// <summary>
        /// Créer un article 
        /// </summary>
        /// <param name="article">Article</param>
        /// <param name="useSageProcess">Utiliser le processus Sage</param>
        /// <param name="guidCreateur">Guid du créateur</param>
        /// <exception cref="ArgumentException">Champs obligatoire${n} FieldNameError</exception>
        public Article Insert(Article article, bool useSageProcess = true, Guid? guidCreateur = null)
        {
            try
            {
                //Controle
                if (article == null)
                    ExceptionHelper.Instance.ThrowArgumentException("article");

                // useSageProcess defaults to true and is passed on to the manager together with
                // the creator Guid, which may be null.
                ISageManager sm = ManagerHelper.Instance.SageManager;
                Veldevo.SageFramework.DataModel.Article articleMaps = ArticleMapper.Instance.Map(article);
                sm.Gecomaes.ArticleManager.Insert(articleMaps, guidCreateur, useSageProcess);
                // The article is reread by the Reference held on the mapped instance, so the
                // client receives the values actually stored.
                return ArticleMapper.Instance.Map(sm.Gecomaes.ArticleManager.GetArticle(articleMaps.Reference));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Mettre à jour un article
        /// </summary>
        /// <param name="article">Article</param>
        /// <param name="guidUtilisateur">Guid de l'utilisateur</param>
        /// <exception cref="ArgumentException">Champs obligatoire${n} FieldNameError</exception>
        public Article Update(Article article, Guid? guidUtilisateur = null)
        {
            try
            {
                //Controle
                if (article == null)
                    ExceptionHelper.Instance.ThrowArgumentException("article");

                ISageManager sm = ManagerHelper.Instance.SageManager;
                // The optional user Guid is forwarded as is; null is allowed.
                Veldevo.SageFramework.DataModel.Article articleMaps = ArticleMapper.Instance.Map(article);
                sm.Gecomaes.ArticleManager.Update(articleMaps, guidUtilisateur);
                // The article is reread after the update, using the mapped Reference as its key.
                return ArticleMapper.Instance.Map(sm.Gecomaes.ArticleManager.GetArticle(articleMaps.Reference));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Supprimer un article
        /// </summary>
        /// <param name="reference">Référence de l'article</param> 
        /// <exception cref="ArgumentException">Champs obligatoire${n} FieldNameError</exception>
        public bool Delete(string reference)
        {
            try
            {
                //Controle
                if (string.IsNullOrWhiteSpace(reference))
                    ExceptionHelper.Instance.ThrowArgumentException("reference");

                ISageManager sm = ManagerHelper.Instance.SageManager;
                // True means only that Delete did not throw; failures become faults, so false is
                // never returned.
                sm.Gecomaes.ArticleManager.Delete(reference);
                return true;
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Retourne la liste des énumérés conditionnement répondant aux critères
        /// </summary>
        /// <param name="criteria">Critères de selections</param>
        /// <param name="orders">Critères de tri</param> 
        /// <param name="pageNumber">Numero de page</param>
        /// <param name="rowsPerPage">Taille de page</param>
        /// <returns>Liste des énumérés conditionnement</returns>
        /// <exception cref="ArgumentException"> Champs obligatoire${n} FieldNameError</exception>
        /// <exception cref="InvalidArgumentException">Type non valide${n} FieldNameError</exception>
        public IList<EnumereConditionnement> GetEnumereConditionnementList(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            try
            {
                // Criteria, orders and the page arguments follow the same rules as GetList.
                ISageManager sm = ManagerHelper.Instance.SageManager;

                return ArticleMapper.Instance.Map(sm.Gecomaes.ArticleManager.GetEnumereConditionnementList(CommonMapper.Instance.Map(criteria), CommonMapper.Instance.Map(orders), pageNumber, rowsPerPage).ToList()
                   );
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Retourne une liste d'énumérés conditionnement à partir de la référence article
        /// </summary>
        /// <param name="refArticle">Référence article</param>
        /// <returns>Liste d'énumérés conditionnement</returns>
        /// <exception cref="ArgumentException"> Champs obligatoire${n} FieldNameError</exception>
        /// <exception cref="InvalidArgumentException">Type non valide${n} FieldNameError</exception>
        public IList<EnumereConditionnement> EnumereConditionnementByRefArticle(string refArticle)
        {
            return GetEnumereConditionnementByRefArticle(refArticle);
        }

        /// <summary>
        /// Retourne une liste d'énumérés conditionnement à partir de la référence article
        /// </summary>
        /// <param name="refArticle">Référence article</param>
        /// <returns>Liste d'énumérés conditionnement</returns>
        /// <exception cref="ArgumentException"> Champs obligatoire${n} FieldNameError</exception>
        /// <exception cref="InvalidArgumentException">Type non valide${n} FieldNameError</exception>
        public IList<EnumereConditionnement> GetEnumereConditionnementByRefArticle(string refArticle)
        {
            try
            {
                ISageManager sm = ManagerHelper.Instance.SageManager;

                // The article reference is not checked here, unlike GetArticle: a null or blank
                // value goes straight to the manager.
                return ArticleMapper.Instance.Map(sm.Gecomaes.ArticleManager.GetEnumereConditionnementByRefArticle(refArticle).ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Retourne une liste d'énumérés conditionnement à partir de l'identifiant conditionnement
        /// </summary>
        /// <param name="idConditionnement">Identifiant conditionnement</param>
        /// <returns>Liste d'énumérés conditionnement</returns>
        /// <exception cref="ArgumentException"> Champs obligatoire${n} FieldNameError</exception>
        /// <exception cref="InvalidArgumentException">Type non valide${n} FieldNameError</exception>
        public IList<EnumereConditionnement> EnumereConditionnementByIdConditionnement(string idConditionnement)
        {
            try
            {
                #region Validation types

                // Text that is not an int is reported on the field "idConditionnement", which
                // matches the route parameter name.
                int idOut = 0;
                if (!int.TryParse(idConditionnement, out idOut))
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string> { "idConditionnement" });
                #endregion

                return GetEnumereConditionnementByIdConditionnement(idOut);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Retourne une liste d'énumérés conditionnement à partir de l'identifiant conditionnement
        /// </summary>
        /// <param name="idConditionnement">Identifiant conditionnement</param>
        /// <returns>Liste d'énumérés conditionnement</returns>
        /// <exception cref="ArgumentException"> Champs obligatoire${n} FieldNameError</exception>
        /// <exception cref="InvalidArgumentException">Type non valide${n} FieldNameError</exception>
        public IList<EnumereConditionnement> GetEnumereConditionnementByIdConditionnement(int idConditionnement)
        {
            try
            {
                ISageManager sm = ManagerHelper.Instance.SageManager;

                // The packaging identifier is forwarded without a range check.
                return ArticleMapper.Instance.Map(sm.Gecomaes.ArticleManager.GetEnumereConditionnementByIdConditionnement(idConditionnement).ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Retourne la liste des conditionnements article répondant aux critères
        /// </summary>
        /// <param name="criteria">Critères de selections</param>
        /// <param name="orders">Critères de tri</param> 
        /// <param name="pageNumber">Numero de page</param>
        /// <param name="rowsPerPage">Taille de page</param>
        /// <returns>Liste des conditionnements article</returns>
        /// <exception cref="ArgumentException"> Champs obligatoire${n} FieldNameError</exception>
        /// <exception cref="InvalidArgumentException">Type non valide${n} FieldNameError</exception>
        public IList<ConditionnementArticle> GetConditionnementArticleList(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            try
            {
                ISageManager sm = ManagerHelper.Instance.SageManager;
                // The mapped criteria and orders may be null; paging is handled by the manager.
                return ArticleMapper.Instance.Map(sm.Gecomaes.ArticleManager.GetConditionnementArticleList(CommonMapper.Instance.Map(criteria), CommonMapper.Instance.Map(orders), pageNumber, rowsPerPage).ToList()
                   );
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Retourne la liste des conditionnements article répondant aux critères
        /// </summary>
        /// <param name="refArticle">Référence article</param>        
        /// <returns>Liste des conditionnements article</returns>
        /// <exception cref="ArgumentException"> Champs obligatoire${n} FieldNameError</exception>
        /// <exception cref="InvalidArgumentException">Type non valide${n} FieldNameError</exception>
        public IList<ConditionnementArticle> GetConditionnementArticleListByRefArticle(string refArticle)
        {
            try
            {
                ISageManager sm = ManagerHelper.Instance.SageManager;
                // The reference is not validated before the lookup, so a blank value reaches the
                // manager.
                return ArticleMapper.Instance.Map(sm.Gecomaes.ArticleManager.GetConditionnementArticleListByRefArticle(refArticle).ToList()
                   );
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }


        /// <summary>
        /// Retourne la liste des conditionnements article répondant aux critères
        /// </summary>
        /// <param name="refArticle">Référence article</param>        
        /// <returns>Liste des conditionnements article</returns>
        /// <exception cref="ArgumentException"> Champs obligatoire${n} FieldNameError</exception>
        /// <exception cref="InvalidArgumentException">Type non valide${n} FieldNameError</exception>
        public IList<ConditionnementArticle> ConditionnementArticleListByRefArticle(string refArticle)
        {
            return GetConditionnementArticleListByRefArticle(refArticle);
        }

        /// <summary>
        /// Retourne la liste des conditionnements
        /// </summary>
        /// <returns>Liste des conditionnements</returns>
        public IList<Conditionnement> ConditionnementList()
        {
            return GetConditionnementList();
        }

        /// <summary>
        /// Retourne la liste des conditionnements
        /// </summary>
        /// <returns>Liste des conditionnements</returns>
        public IList<Conditionnement> GetConditionnementList()
        {
            try
            {
                ISageManager sm = ManagerHelper.Instance.SageManager;

                // All packaging records are returned; ToList runs the query before mapping so that
                // errors are reported as faults.
                return ArticleMapper.Instance.Map(sm.Gecomaes.ArticleManager.GetConditionnementList().ToList()
                   );
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }
    }
}
