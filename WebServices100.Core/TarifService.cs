/*
 * Serves tarif, discount and customer-family discount requests by checking or parsing the incoming
 * arguments, taking the manager from ManagerHelper.Instance.SageManager, calling its
 * Gecomaes.TarifManager and converting the result with TarifMapper. Methods that take typed values
 * do the work themselves. Those that take numbers as text parse them and hand over to a typed
 * method, and plain aliases forward their arguments unchanged. Every catch block passes the
 * exception to ExceptionHelper.Instance.ThrowFaultException and then rethrows it. Writes map the
 * contract object to the manager's type first. Tarif writes and deletes then return true, while
 * family-discount writes read the stored rows back and return those.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Veldevo.SageFramework.Common;
using WebServices100.Core.Helpers;
using WebServices100.Core.Mappers;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;

namespace WebServices100.Core
{
    /// <summary>
    /// Implements ITarifService and holds no fields, so calls share no state through this class.
    /// Every call reaches the manager through ManagerHelper.Instance at call time, so whatever
    /// sharing or locking exists is decided there, not here.
    /// </summary>
    public class TarifService : ITarifService
    {
        #region Service GetListTarifArticle

        /// <summary>
        /// RecupererTarifArticle
        /// </summary>
        /// <param name="refArticle"></param>
        /// <returns></returns>
        public List<TarifArticle> GetListTarifArticle(string refArticle)
        {
            // The argument check sits inside the try. Anything ThrowArgumentException raises for a
            // blank reference therefore also goes through ThrowFaultException below, the same way
            // as a failure from the manager or the mapper.
            try
            {

                // IsNullOrWhiteSpace rejects null, "" and "   " alike. A reference such as " A1 "
                // passes the check and reaches the manager with its spaces, because nothing trims
                // it.
                if (string.IsNullOrWhiteSpace(refArticle))
                    ExceptionHelper.Instance.ThrowArgumentException("refArticle");

                var sageManager = ManagerHelper.Instance.SageManager;
                // ToList turns the manager's sequence into a list before mapping. Any deferred
                // work in that sequence therefore runs inside this try, and its errors are
                // converted here rather than later, when the caller enumerates the result.
                return
                    TarifMapper.Instance.Map(
                        sageManager.Gecomaes.TarifManager.GetListTarifArticle(refArticle).ToList());
            }
            catch (System.Exception ex)
            {
                // The helper receives the original exception. The bare throw that follows rethrows
                // that same exception, with its stack trace, if the helper returns. Without it,
                // the catch would fall through to the end of a method that must return a value,
                // and the method would not compile.
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// TarifArticleParRefArticle
        /// </summary>
        /// <param name="refArticle"></param>
        /// <returns></returns>
        public List<TarifArticle> TarifArticlesByRefArticle(string refArticle)
        {
            // Alias with no try of its own. Validation, fault conversion and the result all come
            // from GetListTarifArticle, so a change there changes this entry point too.
            return GetListTarifArticle(refArticle);
        }

        #endregion

        #region Service GetListTarifArticles

        /// <summary>
        /// RecupererListTarifArticles
        /// </summary>
        /// <param name="criteria"></param>
        /// <param name="orders"></param>
        /// <param name="pageNumber"></param>
        /// <param name="rowsPerPage"></param>
        /// <returns></returns>
        public List<TarifArticle> GetListTarifArticles(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            try
            {

                // This method checks no arguments, so the defaults reach the manager as they are.
                // Criteria and orders, null unless given, are converted by CommonMapper first.
                // pageNumber and rowsPerPage go through untouched, so what 0 means for either is
                // decided by the manager.
                var sageManager = ManagerHelper.Instance.SageManager;
                return TarifMapper.Instance.Map(
                    sageManager.Gecomaes.TarifManager.GetListTarifArticles(
                        CommonMapper.Instance.Map(criteria),
                        CommonMapper.Instance.Map(orders), pageNumber, rowsPerPage).ToList());
            }
            catch (System.Exception ex)
            {
                // Same conversion-then-rethrow step as the other methods, covering errors from
                // CommonMapper, the manager query, ToList and TarifMapper alike.
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        #endregion

        #region Service GetListTarifClient

        /// <summary>
        /// RecupererTarifClient
        /// </summary>
        /// <param name="numeroTiers"></param>
        /// <returns></returns>
        public List<TarifClient> GetListTarifClient(string numeroTiers)
        {
            try
            {

                // A blank customer number is rejected under the same whitespace rule as the
                // article reference. The check comes before the manager is fetched.
                if (string.IsNullOrWhiteSpace(numeroTiers))
                    ExceptionHelper.Instance.ThrowArgumentException("numeroTiers");

                // The customer number is passed exactly as received, spaces included, once it is
                // known not to be blank.
                var sageManager = ManagerHelper.Instance.SageManager;
                return
                    TarifMapper.Instance.Map(
                        sageManager.Gecomaes.TarifManager.GetListTarifClient(numeroTiers).ToList());
            }
            catch (System.Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        #endregion

        #region Service GetListTarifClients

        /// <summary>
        /// RecupererListTarifClients
        /// </summary>
        /// <param name="criteria"></param>
        /// <param name="orders"></param>
        /// <param name="pageNumber"></param>
        /// <param name="rowsPerPage"></param>
        /// <returns></returns>
        public List<TarifClient> GetListTarifClients(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            try
            {

                // Paged customer-tarif query with the same parameter handling as
                // GetListTarifArticles. Only the manager method and the result type differ.
                var sageManager = ManagerHelper.Instance.SageManager;
                return TarifMapper.Instance.Map(
                    sageManager.Gecomaes.TarifManager.GetListTarifClients(
                        CommonMapper.Instance.Map(criteria),
                        CommonMapper.Instance.Map(orders), pageNumber, rowsPerPage).ToList());
            }
            catch (System.Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        #endregion

        #region Service GetListTarifFournisseurs

        /// <summary>
        /// RecupererTarifFournisseur
        /// </summary>
        /// <param name="numeroFournisseur"></param>
        /// <param name="refArticle"></param>
        /// <returns></returns>
        public List<TarifFournisseur> GetListTarifFournisseurs(string numeroFournisseur, string refArticle)
        {
            try
            {

                // Both keys are required. If either is blank, the helper gets both parameter names
                // whichever one failed: ("F1", "") and ("", "A1") lead to the same call with
                // numeroFournisseur and refArticle.
                if (string.IsNullOrWhiteSpace(numeroFournisseur) || string.IsNullOrWhiteSpace(refArticle))
                    ExceptionHelper.Instance.ThrowArgumentException("numeroFournisseur", "refArticle");

                var sageManager = ManagerHelper.Instance.SageManager;
                // Returns a list of supplier tarifs for the single supplier and article pair,
                // built by the two-string overload of the manager's GetListTarifFournisseurs.
                return
                    TarifMapper.Instance.Map(
                        sageManager.Gecomaes.TarifManager
                            .GetListTarifFournisseurs(numeroFournisseur, refArticle).ToList());
            }
            catch (System.Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// TarifFournisseursParArticleEtFournisseur
        /// </summary>
        /// <param name="article"></param>
        /// <param name="fournisseur"></param>
        /// <returns></returns>
        public List<TarifFournisseur> TarifFournisseursByArticleAndFournisseur(string article, string fournisseur)
        {

            // A blank supplier switches to the article-only query, which has its own try. A
            // non-blank supplier goes to GetListTarifFournisseurs, which then requires the article
            // as well.
            if (string.IsNullOrWhiteSpace(fournisseur))
            {
                try
                {

                    // The article is checked here only for the article-only branch. In the other
                    // branch GetListTarifFournisseurs checks both keys itself.
                    if (string.IsNullOrWhiteSpace(article))
                        ExceptionHelper.Instance.ThrowArgumentException("article");

                    var sageManager = ManagerHelper.Instance.SageManager;
                    return
                       TarifMapper.Instance.Map(
                           sageManager.Gecomaes.TarifManager
                               .GetListTarifFournisseursByArticle(article).ToList());
                }
                catch (System.Exception ex)
                {
                    // Covers only the article-only branch. The else branch is outside this try, so
                    // its failures are converted once, inside GetListTarifFournisseurs.
                    ExceptionHelper.Instance.ThrowFaultException(ex);
                    throw;
                }
            }
            else
                return GetListTarifFournisseurs(fournisseur, article);
        }

        #endregion

        #region Service GetListTarifFournisseursCritere

        /// <summary>
        /// RecupererListTarifFournisseursCritere
        /// </summary>
        /// <param name="criteria"></param>
        /// <param name="orders"></param>
        /// <param name="pageNumber"></param>
        /// <param name="rowsPerPage"></param>
        /// <returns></returns>
        public List<TarifFournisseur> GetListTarifFournisseursCritere(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            try
            {

                // The manager has two lookups under the one name GetListTarifFournisseurs, told
                // apart by their parameters. This is the criteria-and-paging form, exposed by the
                // service under its own name.
                var sageManager = ManagerHelper.Instance.SageManager;
                return TarifMapper.Instance.Map(
                    sageManager.Gecomaes.TarifManager.GetListTarifFournisseurs(
                        CommonMapper.Instance.Map(criteria),
                        CommonMapper.Instance.Map(orders), pageNumber, rowsPerPage).ToList());
            }
            catch (System.Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        #endregion

        #region Service GetTarifArticle

        /// <summary>
        /// RecupererTarifArticle
        /// </summary>
        /// <param name="refArticle"></param>
        /// <param name="idCategorieTarifaire"></param>
        /// <returns></returns>
        public TarifArticle GetTarifArticle(string refArticle, short idCategorieTarifaire)
        {
            try
            {

                // The article is the only argument checked. Any short value for the category,
                // negative ones included, is handed to the manager as given.
                if (string.IsNullOrWhiteSpace(refArticle))
                    ExceptionHelper.Instance.ThrowArgumentException("refArticle");

                var sageManager = ManagerHelper.Instance.SageManager;
                // A single tarif, not a list, so there is no ToList. Whatever the manager returns
                // for an unknown article or category goes straight to TarifMapper.
                return
                    TarifMapper.Instance.Map(
                        sageManager.Gecomaes.TarifManager.GetTarifArticle(refArticle, idCategorieTarifaire));
            }
            catch (System.Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// TarifArticleParCategories
        /// </summary>
        /// <param name="article"></param>
        /// <param name="cattarif"></param>
        /// <returns></returns>
        public TarifArticle TarifArticleByCategorie(string article, string cattarif)
        {
            try
            {

                short cattarifOut;
                // short.TryParse uses the server's current culture and the Integer style, which
                // allows surrounding spaces and a leading sign. "3" and " -3 " parse. "3.0", "",
                // null and "40000" (above 32767) all fail and leave cattarifOut at 0.
                if (!short.TryParse(cattarif, out cattarifOut))
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string> { "cattarif" });

                // The article is not checked here. GetTarifArticle checks it, after the category
                // has parsed.
                return GetTarifArticle(article, cattarifOut);
            }
            catch (System.Exception ex)
            {
                // Also receives whatever the catch inside GetTarifArticle throws. Failures from
                // that call therefore reach ThrowFaultException a second time, now as whatever the
                // first call produced.
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        #endregion

        #region Service GetTarifArticleGammeIntitule

        /// <summary>
        /// RecupererTarifArticleParIntituleGamme
        /// </summary>
        /// <param name="refArticle"></param>
        /// <param name="idCategorieTarifaire"></param>
        /// <param name="intituleGamme1"></param>
        /// <param name="intituleGamme2"></param>
        /// <returns></returns>
        public TarifArticle GetTarifArticleGammeIntitule(string refArticle, short idCategorieTarifaire, string intituleGamme1, string intituleGamme2 = "")
        {
            try
            {
                // Only the article is checked. The category and the first range label are taken as
                // given.
                if (string.IsNullOrWhiteSpace(refArticle))
                    ExceptionHelper.Instance.ThrowArgumentException("refArticle");

                var sageManager = ManagerHelper.Instance.SageManager;
                // A null second label becomes an empty string before the call, so the default ""
                // and an explicit null reach the manager the same way. intituleGamme1 is passed as
                // received, null included.
                return TarifMapper.Instance.Map(
                        sageManager.Gecomaes.TarifManager.GetTarifArticle(
                            refArticle,
                            idCategorieTarifaire,
                            intituleGamme1,
                            intituleGamme2 ?? string.Empty));
            }
            catch (System.Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// TarifArticleParIntituleGammes
        /// </summary>
        /// <param name="refArticle"></param>
        /// <param name="idCategorieTarifaire"></param>
        /// <param name="intituleGamme1"></param>
        /// <param name="intituleGamme2"></param>
        /// <returns></returns>
        public TarifArticle TarifArticlesGammeIntitule(string refArticle, string idCategorieTarifaire, string intituleGamme1, string intituleGamme2 = "")
        {
            try
            {

                short idCategorieTarifaireOut;
                // Only the category needs parsing. The two labels stay strings and go straight to
                // GetTarifArticleGammeIntitule, which handles a null intituleGamme2.
                if (!short.TryParse(idCategorieTarifaire, out idCategorieTarifaireOut))
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string> { "idCategorieTarifaire" });

                // Nested call with its own catch. An exception raised inside is handed to
                // ThrowFaultException there and then again in this method's catch.
                return GetTarifArticleGammeIntitule(refArticle, idCategorieTarifaireOut, intituleGamme1, intituleGamme2);
            }
            catch (System.Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        #endregion

        #region Service GetTarifArticleGamme

        /// <summary>
        /// RecupererTarifArticleParGamme
        /// </summary>
        /// <param name="refArticle"></param>
        /// <param name="idCategorieTarifaire"></param>
        /// <param name="gamme1"></param>
        /// <param name="gamme2"></param>
        /// <returns></returns>
        public TarifArticle GetTarifArticleGamme(string refArticle, short idCategorieTarifaire, int gamme1, int gamme2 = 0)
        {
            try
            {

                // Only the article is checked. The category and range ids can be any value of
                // their types, and idGamme2 is 0 when the caller leaves it out.
                if (string.IsNullOrWhiteSpace(refArticle))
                    ExceptionHelper.Instance.ThrowArgumentException("refArticle");

                var sageManager = ManagerHelper.Instance.SageManager;
                // This is the int overload of the manager's GetTarifArticle, chosen by gamme1 and
                // gamme2 being ints. The label-based method above calls the string overload of the
                // same name.
                return TarifMapper.Instance.Map(
                        sageManager.Gecomaes.TarifManager.GetTarifArticle(
                            refArticle,
                            idCategorieTarifaire,
                            gamme1,
                            gamme2));
            }
            catch (System.Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// TarifArticleParGammes
        /// </summary>
        /// <param name="refArticle"></param>
        /// <param name="idCategorieTarifaire"></param>
        /// <param name="idGamme1"></param>
        /// <param name="idGamme2"></param>
        /// <returns></returns>
        public TarifArticle TarifArticlesGamme(string refArticle, string idCategorieTarifaire, string idGamme1, string idGamme2 = "0")
        {
            try
            {

                // The "= 0" initialisers are needed. Because || stops at the first failed parse,
                // the later TryParse calls may never run, and without initial values the variables
                // would not be definitely assigned where GetTarifArticleGamme reads them.
                short idCategorieTarifaireOut = 0;
                int idGamme1Out = 0, idGamme2Out = 0;

                // Evaluation stops at the first failure, and all three names are reported whatever
                // failed. For ("2", "x", "0") the category parses to 2, idGamme1 fails, and
                // idGamme2 is never parsed. The names given are gamme1 and gamme2, the parameter
                // names of GetTarifArticleGamme.
                if (!short.TryParse(idCategorieTarifaire, out idCategorieTarifaireOut) ||
                   !int.TryParse(idGamme1, out idGamme1Out) ||
                   !int.TryParse(idGamme2, out idGamme2Out))
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string>
                    { "idCategorieTarifaire", "gamme1", "gamme2" });

                // idGamme2 defaults to the text "0", which parses to the same 0 that
                // GetTarifArticleGamme uses as its own default.
                return GetTarifArticleGamme(refArticle, idCategorieTarifaireOut, idGamme1Out, idGamme2Out);
            }
            catch (System.Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        #endregion

        #region Service GetTarifClient

        /// <summary>
        /// RecupererTarifClient
        /// </summary>
        /// <param name="refArticle"></param>
        /// <param name="numeroTiers"></param>
        /// <returns></returns>
        public TarifClient GetTarifClient(string refArticle, string numeroTiers)
        {
            try
            {

                // Both the article and the customer are required, and a blank in either reports
                // both names. There is no range argument here, so the manager's two-string
                // GetTarifClient overload is used.
                if (string.IsNullOrWhiteSpace(refArticle) || string.IsNullOrWhiteSpace(numeroTiers))
                    ExceptionHelper.Instance.ThrowArgumentException("refArticle", "numeroTiers");

                var sageManager = ManagerHelper.Instance.SageManager;
                return
                    TarifMapper.Instance.Map(
                        sageManager.Gecomaes.TarifManager.GetTarifClient(refArticle, numeroTiers));
            }
            catch (System.Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// TarifClientsArticle
        /// </summary>
        /// <param name="refArticle"></param>
        /// <param name="numeroTiers"></param>
        /// <returns></returns>
        public TarifClient TarifClientsArticle(string refArticle, string numeroTiers)
        {
            // Alias that forwards unchanged to GetTarifClient, which does the checks and the fault
            // conversion.
            return GetTarifClient(refArticle, numeroTiers);
        }

        #endregion

        #region Service GetTarifClientGammeIntitule

        /// <summary>
        /// RecupererTarifClientParIntituleGamme
        /// </summary>
        /// <param name="refArticle"></param>
        /// <param name="numeroTiers"></param>
        /// <param name="intituleGamme1"></param>
        /// <param name="intituleGamme2"></param>
        /// <returns></returns>
        public TarifClient GetTarifClientGammeIntitule(string refArticle, string numeroTiers, string intituleGamme1, string intituleGamme2 = "")
        {
            try
            {

                // Same two-key check as GetTarifClient. The range labels themselves are not
                // checked.
                if (string.IsNullOrWhiteSpace(refArticle) || string.IsNullOrWhiteSpace(numeroTiers))
                    ExceptionHelper.Instance.ThrowArgumentException("refArticle", "numeroTiers");

                var sageManager = ManagerHelper.Instance.SageManager;
                // The call passes the customer number and the labels. A null intituleGamme2 is
                // replaced with an empty string, as in the article version, so the default and
                // null behave alike.
                return
                    TarifMapper.Instance.Map(
                        sageManager.Gecomaes.TarifManager.GetTarifClient(refArticle, numeroTiers,
                            intituleGamme1, intituleGamme2 ?? string.Empty));
            }
            catch (System.Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// TarifClientsParIntituleGammes
        /// </summary>
        /// <param name="refArticle"></param>
        /// <param name="numeroTiers"></param>
        /// <param name="intituleGamme1"></param>
        /// <param name="intituleGamme2"></param>
        /// <returns></returns>
        public TarifClient TarifClientsGammeIntitule(string refArticle, string numeroTiers, string intituleGamme1, string intituleGamme2)
        {
            // Unlike the method it calls, this alias gives intituleGamme2 no default. A null from
            // the caller is still turned into an empty string by GetTarifClientGammeIntitule.
            return GetTarifClientGammeIntitule(refArticle, numeroTiers, intituleGamme1, intituleGamme2);
        }

        #endregion

        #region Service GetTarifClientGamme

        /// <summary>
        /// RecupererTarifClientParGamme
        /// </summary>
        /// <param name="refArticle"></param>
        /// <param name="numeroTiers"></param>
        /// <param name="idGamme1"></param>
        /// <param name="idGamme2"></param>
        /// <returns></returns>
        public TarifClient GetTarifClientGamme(string refArticle, string numeroTiers, int idGamme1, int idGamme2 = 0)
        {
            try
            {

                // The article and customer are required. The range ids are ints taken as given,
                // and idGamme2 is 0 when omitted.
                if (string.IsNullOrWhiteSpace(refArticle) || string.IsNullOrWhiteSpace(numeroTiers))
                    ExceptionHelper.Instance.ThrowArgumentException("refArticle", "numeroTiers");

                var sageManager = ManagerHelper.Instance.SageManager;
                // This is the int overload of the manager's GetTarifClient, picked by the two int
                // ids. The label-based method above reaches the string overload of the same name.
                return
                    TarifMapper.Instance.Map(
                        sageManager.Gecomaes.TarifManager.GetTarifClient(refArticle,
                            numeroTiers, idGamme1, idGamme2));
            }
            catch (System.Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// TarifClientsParGammes
        /// </summary>
        /// <param name="refArticle"></param>
        /// <param name="numeroTiers"></param>
        /// <param name="idGamme1"></param>
        /// <param name="idGamme2"></param>
        /// <returns></returns>
        public TarifClient TarifClientsGamme(string refArticle, string numeroTiers, string idGamme1, int idGamme2 = 0)
        {
            try
            {


                // No initialiser is needed because this is the only TryParse and it always assigns
                // idGamme1Out, setting it to 0 when parsing fails.
                int idGamme1Out;

                // Only the first range id arrives as text. idGamme2 is already an int and goes
                // through unparsed. "12" gives 12, while "1 2", "" and null fail.
                if (!int.TryParse(idGamme1, out idGamme1Out))
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string> { "idGamme1" });

                return GetTarifClientGamme(refArticle, numeroTiers, idGamme1Out, idGamme2);
            }
            catch (System.Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        #endregion

        #region Service GetTarifFournisseur

        /// <summary>
        /// RecupererTarifFournisseur
        /// </summary>
        /// <param name="numeroFournisseur"></param>
        /// <param name="refArticle"></param>
        /// <param name="idGamme1"></param>
        /// <param name="idGamme2"></param>
        /// <returns></returns>
        public TarifFournisseur GetTarifFournisseur(string numeroFournisseur, string refArticle, int idGamme1 = 0, int idGamme2 = 0)
        {
            try
            {

                // Both keys are required and reported together. The range ids are not checked and
                // default to 0, so a call with just a supplier and an article asks for ids 0 and
                // 0.
                if (string.IsNullOrWhiteSpace(refArticle) || string.IsNullOrWhiteSpace(numeroFournisseur))
                    ExceptionHelper.Instance.ThrowArgumentException("refArticle", "numeroFournisseur");

                var sageManager = ManagerHelper.Instance.SageManager;
                // A single supplier tarif from the manager, mapped one to one, with the arguments
                // in the manager's order (numeroFournisseur, refArticle, idGamme1, idGamme2).
                return
                    TarifMapper.Instance.Map(
                        sageManager.Gecomaes.TarifManager.GetTarifFournisseur(numeroFournisseur,
                            refArticle, idGamme1, idGamme2));
            }
            catch (System.Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// TarifFournisseursParGammes
        /// </summary>
        /// <param name="refArticle"></param>
        /// <param name="numeroFournisseur"></param>
        /// <param name="idGamme1"></param>
        /// <param name="idGamme2"></param>
        /// <returns></returns>
        public TarifFournisseur TarifFournisseursGamme(string refArticle, string numeroFournisseur, string idGamme1 = "0", string idGamme2 = "0")
        {
            try
            {

                // The initialisers are needed because a failed idGamme1 parse skips the idGamme2
                // parse through ||, which would otherwise leave idGamme2Out unassigned where it is
                // read.
                int idGamme1Out = 0, idGamme2Out = 0;


                // Both ids default to "0", so a caller who gives only the article and supplier
                // gets 0 and 0. Either failure reports both names.
                if (!int.TryParse(idGamme1, out idGamme1Out) ||
                    !int.TryParse(idGamme2, out idGamme2Out))
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string>
                    { "idGamme1", "idGamme2" });

                // The arguments are swapped for the callee. This method takes (refArticle,
                // numeroFournisseur), while GetTarifFournisseur expects (numeroFournisseur,
                // refArticle, ...).
                return GetTarifFournisseur(numeroFournisseur, refArticle, idGamme1Out, idGamme2Out);
            }
            catch (System.Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        #endregion

        #region Service InsertOrUpdateTarifClient

        /// <summary>
        /// InserterTarifClient
        /// </summary>
        /// <param name="tarif"></param>
        /// <param name="guidCreateur"></param>
        /// <returns></returns>
        public bool InsertOrUpdateTarifClient(TarifClient tarif, System.Guid? guidCreateur = null)
        {
            try
            {

                // Only null is rejected. The fields of the tarif are not checked here and go to
                // the mapper as they are.
                if (tarif == null)
                    ExceptionHelper.Instance.ThrowArgumentException("tarif");

                var sageManager = ManagerHelper.Instance.SageManager;
                // The contract object is converted to the manager's type before the call.
                // guidCreateur is passed on as given, null included.
                var tarifClient = TarifMapper.Instance.Map(tarif);
                sageManager.Gecomaes.TarifManager.InsertOrUpdateTarif(tarifClient, guidCreateur);
                // Reached only when the manager call returns. Every failure leaves through the
                // catch, so this method either returns true or throws; it never returns false.
                return true;
            }
            catch (System.Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// InserterTarifArticle
        /// </summary>
        /// <param name="tarif"></param>
        /// <param name="guidCreateur"></param>
        /// <returns></returns>
        public bool InsertOrUpdateTarifArticle(TarifArticle tarif, System.Guid? guidCreateur = null)
        {
            try
            {

                // Same null-only check as the customer version. The contents of the article tarif
                // are left to the mapper and the manager.
                if (tarif == null)
                    ExceptionHelper.Instance.ThrowArgumentException("tarif");


                var sageManager = ManagerHelper.Instance.SageManager;
                var tarifArticle = TarifMapper.Instance.Map(tarif);
                // Calls the same manager method name, InsertOrUpdateTarif, as the customer
                // version, with the mapped article tarif and the optional creator guid.
                sageManager.Gecomaes.TarifManager.InsertOrUpdateTarif(tarifArticle, guidCreateur);
                // As with customer tarifs, true only means the manager call completed without
                // throwing. Nothing is read back afterwards.
                return true;
            }
            catch (System.Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        #endregion

        #region Service DeleteTarifClient

        /// <summary>
        /// SuppressionTarifClient
        /// </summary>
        /// <param name="tarif"></param>
        /// <returns></returns>
        public bool DeleteTarifClient(TarifClient tarif)
        {
            try
            {

                // A null tarif is rejected before it is mapped, so the mapper never sees null
                // here.
                if (tarif == null)
                    ExceptionHelper.Instance.ThrowArgumentException("tarif");

                var sageManager = ManagerHelper.Instance.SageManager;
                // The whole tarif is mapped and handed to DeleteTarif. Which of its fields pick
                // the row to delete is up to the manager.
                sageManager.Gecomaes.TarifManager.DeleteTarif(TarifMapper.Instance.Map(tarif));
                // True once DeleteTarif returns. Any exception from the mapping or the deletion
                // goes through the catch instead.
                return true;
            }
            catch (System.Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// SuppressionTarifArticle
        /// </summary>
        /// <param name="tarif"></param>
        /// <returns></returns>
        public bool DeleteTarifArticle(TarifArticle tarif)
        {
            try
            {

                // Same null-only check as the customer deletion.
                if (tarif == null)
                    ExceptionHelper.Instance.ThrowArgumentException("tarif");


                var sageManager = ManagerHelper.Instance.SageManager;
                // Mirrors the customer deletion, passing the mapped article tarif to the manager's
                // DeleteTarif.
                sageManager.Gecomaes.TarifManager.DeleteTarif(TarifMapper.Instance.Map(tarif));
                return true;
            }
            catch (System.Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        #endregion

        #region Service TarifArticlesCategorie

        /// <summary>
        /// TarifArticlesCategorie
        /// </summary>
        /// <param name="idCatTarif"></param>
        /// <param name="pageNumber"></param>
        /// <param name="rowsPerPage"></param>
        /// <returns></returns>
        public List<TarifArticle> TarifArticlesCategorie(string idCatTarif, int pageNumber = 0, int rowsPerPage = 0)
        {
            try
            {


                // Builds one equality filter on the IdCategorieTarifaire field using the raw
                // string. Nothing here parses it, so "3" and " 3" reach the query as written, and
                // a null idCatTarif becomes a comparison with null.
                var criteria = new CriteriaComparison("IdCategorieTarifaire", ComparisonOperator.EqualTo,
                    idCatTarif);

                // The filter goes through GetListTarifArticles with no ordering and the caller's
                // paging. That method has its own catch, so its failures are converted there and
                // again below.
                return GetListTarifArticles(criteria, null, pageNumber, rowsPerPage);
            }
            catch (System.Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        #endregion

        #region Service TarifClientsArticleGamme

        /// <summary>
        /// TarifClientsArticleGamme
        /// </summary>
        /// <param name="refArticle"></param>
        /// <param name="idGamme1"></param>
        /// <param name="idGamme2"></param>
        /// <returns></returns>
        public List<TarifClient> TarifClientsArticleGamme(string refArticle, int idGamme1 = 0, int idGamme2 = 0)
        {
            try
            {

                // The article reference is not checked here. Range ids default to 0, and the
                // manager's sequence is turned into a list inside the try before mapping.
                var sageManager = ManagerHelper.Instance.SageManager;
                return TarifMapper.Instance.Map(sageManager.Gecomaes.TarifManager.GetTarifClientsByArticle(refArticle, idGamme1, idGamme2).ToList());
            }
            catch (System.Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        #endregion

        #region Service GetListTarifArticles

        /// <summary>
        /// TarifArticle
        /// </summary>
        /// <param name="pageNumber"></param>
        /// <param name="rowsPerPage"></param>
        /// <returns></returns>
        public List<TarifArticle> TarifArticles(int pageNumber = 0, int rowsPerPage = 0)
        {
            // Only the paging values come from the caller, while the criteria and orders passed on
            // are null. This method has no try; fault conversion happens in GetListTarifArticles.
            return GetListTarifArticles(null, null, pageNumber, rowsPerPage);
        }

        #endregion

        #region Service RecuperationTarifClients

        /// <summary>
        /// TarifClient
        /// </summary>
        /// <param name="numeroTiers"></param>
        /// <param name="pageNumber"></param>
        /// <param name="rowsPerPage"></param>
        /// <returns></returns>
        public List<TarifClient> TarifClients(string numeroTiers = "", int pageNumber = 0, int rowsPerPage = 0)
        {
            // A blank customer number gives the paged list of all customer tarifs. Otherwise the
            // per-customer lookup runs, which takes no paging, so pageNumber and rowsPerPage are
            // not passed on in that branch.
            return string.IsNullOrWhiteSpace(numeroTiers) ? GetListTarifClients(null, null, pageNumber, rowsPerPage) : GetListTarifClient(numeroTiers);
        }

        #endregion

        #region Service RecuperationTarifFournisseurs

        /// <summary>
        /// TarifFournisseursParFournisseur
        /// </summary>
        /// <param name="fournisseur"></param>
        /// <param name="pageNumber"></param>
        /// <param name="rowsPerPage"></param>
        /// <returns></returns>
        public List<TarifFournisseur> TarifFournisseursByFournisseur(string fournisseur = "", int pageNumber = 0, int rowsPerPage = 0)
        {
            try
            {

                // A blank supplier falls back to the criteria query with null criteria and orders,
                // keeping the caller's paging.
                if (string.IsNullOrWhiteSpace(fournisseur))
                    return GetListTarifFournisseursCritere(null, null, pageNumber, rowsPerPage);

                var sageManager = ManagerHelper.Instance.SageManager;
                // A named supplier uses the manager's id-based query, which does take pageNumber
                // and rowsPerPage, so the paging applies in this branch as well.
                return TarifMapper.Instance.Map(
                    sageManager.Gecomaes.TarifManager.GetListTarifFournisseursByIdFournisseur(fournisseur, pageNumber, rowsPerPage).ToList());
            }
            catch (System.Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        #endregion

        #region Service GetTarifRemiseSurQuantiteByClientAndRefArticle

        /// <summary>
        /// RecupererTarifRemiseSurQuantiteParClientEtRefArticle
        /// </summary>
        /// <param name="numeroTiers"></param>
        /// <param name="refArticle"></param>
        /// <param name="quantite"></param>
        /// <param name="idGamme1"></param>
        /// <param name="idGamme2"></param>
        /// <returns></returns>
        public TarifRemise GetTarifRemiseSurQuantiteByClientAndRefArticle(
            string numeroTiers, string refArticle, string quantite, string idGamme1 = "0", string idGamme2 = "0")
        {
            try
            {

                // The quantity takes a comma or a point as its decimal separator, whatever the
                // server's culture: "1,5" and "1.5" both give one and a half.
                int idGamme1Out = 0, idGamme2Out = 0;
                // Initialised because, when an id parse fails, || skips the decimal parse and
                // quantiteOut would otherwise be unassigned where it is passed to the manager.
                decimal quantiteOut = 0;
                // Every comma becomes a point before parsing. "1,234" therefore reads as 1.234,
                // not 1234, and "1,234.5" becomes "1.234.5" and fails. A null quantite stays null
                // through ?. and makes TryParse return false. The ids use the current culture.
                if (!int.TryParse(idGamme1, out idGamme1Out) ||
                    !int.TryParse(idGamme2, out idGamme2Out) ||
                    !decimal.TryParse(quantite?.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out quantiteOut))
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string>
                    { "idGamme1", "idGamme2", "quantite" });

                var sageManager = ManagerHelper.Instance.SageManager;
                // numeroTiers and refArticle are passed unchecked. The customer overload of
                // GetTarifRemiseSurQuantite is chosen because numeroTiers is a string, while the
                // category methods below call the same name with a short.
                return
                    TarifMapper.Instance.Map(
                        sageManager.Gecomaes.TarifManager.GetTarifRemiseSurQuantite(numeroTiers, refArticle,
                            quantiteOut, idGamme1Out,
                            idGamme2Out));
            }
            catch (System.Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        #endregion

        #region Service GetTarifRemiseSurMontantByClientAndRefArticle

        /// <summary>
        /// RecupererTarifRemiseSurMontantParClientEtRefArticle
        /// </summary>
        /// <param name="numeroTiers"></param>
        /// <param name="refArticle"></param>
        /// <param name="montant"></param>
        /// <param name="idGamme1"></param>
        /// <param name="idGamme2"></param>
        /// <returns></returns>
        public TarifRemise GetTarifRemiseSurMontantByClientAndRefArticle(string numeroTiers, string refArticle, string montant, string idGamme1 = "0", string idGamme2 = "0")
        {
            try
            {

                // The amount is read as the quantity above.
                int idGamme1Out = 0, idGamme2Out = 0;
                // Needed for the same definite-assignment reason as the quantity above, because
                // the decimal parse comes last in the || chain.
                decimal montantOut = 0;
                // The ids are parsed first, so a bad idGamme1 reports all three names without
                // montant ever being parsed. NumberStyles.Number allows surrounding spaces, so "
                // 12,50 " gives 12.50.
                if (!int.TryParse(idGamme1, out idGamme1Out) ||
                    !int.TryParse(idGamme2, out idGamme2Out) ||
                    !decimal.TryParse(montant?.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out montantOut))
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string>
                    { "idGamme1", "idGamme2", "montant" });


                var sageManager = ManagerHelper.Instance.SageManager;
                // The customer overload of GetTarifRemiseSurMontant, chosen because numeroTiers is
                // a string. The amount goes through already converted to decimal.
                return
                    TarifMapper.Instance.Map(
                        sageManager.Gecomaes.TarifManager.GetTarifRemiseSurMontant(numeroTiers, refArticle,
                            montantOut, idGamme1Out,
                            idGamme2Out));
            }
            catch (System.Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        #endregion

        #region Service GetTarifRemiseSurQuantiteByCategorieTarifaireAndRefArticle

        /// <summary>
        /// RecupererTarifRemiseSurQuantiteParCategorieTarifaireEtRefArticle
        /// </summary>
        /// <param name="idCategorieTarifaire"></param>
        /// <param name="refArticle"></param>
        /// <param name="quantite"></param>
        /// <param name="idGamme1"></param>
        /// <param name="idGamme2"></param>
        /// <returns></returns>
        public TarifRemise GetTarifRemiseSurQuantiteByCategorieTarifaireAndRefArticle(string idCategorieTarifaire, string refArticle, string quantite, string idGamme1 = "0", string idGamme2 = "0")
        {
            try
            {

                int idGamme1Out = 0, idGamme2Out = 0;
                short idCategorieTarifaireOut = 0;
                decimal quantiteOut = 0;
                // Four parses run in order: idGamme1, idGamme2, the category, then the quantity.
                // The category must fit a short, so "70000" fails, and all four names are reported
                // for any failure.
                if (!int.TryParse(idGamme1, out idGamme1Out) ||
                    !int.TryParse(idGamme2, out idGamme2Out) ||
                    !short.TryParse(idCategorieTarifaire, out idCategorieTarifaireOut) ||
                    !decimal.TryParse(quantite?.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out quantiteOut))
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string>
                    { "idGamme1", "idGamme2", "idCategorieTarifaire", "quantite" });

                var sageManager = ManagerHelper.Instance.SageManager;
                // Passing the category as a short selects the category overload of
                // GetTarifRemiseSurQuantite, not the customer one used by the method above.
                return
                    TarifMapper.Instance.Map(
                        sageManager.Gecomaes.TarifManager.GetTarifRemiseSurQuantite(idCategorieTarifaireOut, refArticle,
                            quantiteOut, idGamme1Out, idGamme2Out));
            }
            catch (System.Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        #endregion

        #region Service GetTarifRemiseSurMontantByCategorieTarifaireAndRefArticle

        /// <summary>
        /// RecupererTarifRemiseSurMontantParCategorieTarifaireEtRefArticle
        /// </summary>
        /// <param name="idCategorieTarifaire"></param>
        /// <param name="refArticle"></param>
        /// <param name="montant"></param>
        /// <param name="idGamme1"></param>
        /// <param name="idGamme2"></param>
        /// <returns></returns>
        public TarifRemise GetTarifRemiseSurMontantByCategorieTarifaireAndRefArticle(string idCategorieTarifaire, string refArticle, string montant, string idGamme1 = "0", string idGamme2 = "0")
        {
            try
            {

                int idGamme1Out = 0, idGamme2Out = 0;
                short idCategorieTarifaireOut = 0;
                decimal montantOut = 0;

                // Same order and rules as the quantity version. A null montant fails through ?.,
                // and "-5" parses, since NumberStyles.Number allows a leading sign.
                if (!int.TryParse(idGamme1, out idGamme1Out) ||
                    !int.TryParse(idGamme2, out idGamme2Out) ||
                    !short.TryParse(idCategorieTarifaire, out idCategorieTarifaireOut) ||
                    !decimal.TryParse(montant?.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out montantOut))
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string>
                    { "idGamme1", "idGamme2", "idCategorieTarifaire", "montant" });

                var sageManager = ManagerHelper.Instance.SageManager;
                // The category overload of GetTarifRemiseSurMontant, chosen by the short first
                // argument.
                return
                    TarifMapper.Instance.Map(
                        sageManager.Gecomaes.TarifManager.GetTarifRemiseSurMontant(idCategorieTarifaireOut, refArticle,
                            montantOut, idGamme1Out, idGamme2Out));
            }
            catch (System.Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        #endregion

        #region Service GetTarifRemiseSurQuantiteByClientAndRefArticleWithIntitulesGammes

        /// <summary>
        /// RecupererTarifRemiseSurQuantiteParClientEtRefArticleParIntituleGammes
        /// </summary>
        /// <param name="numeroTiers"></param>
        /// <param name="refArticle"></param>
        /// <param name="quantite"></param>
        /// <param name="intituleGamme1"></param>
        /// <param name="intituleGamme2"></param>
        /// <returns></returns>
        public TarifRemise GetTarifRemiseSurQuantiteByClientAndRefArticleWithIntitulesGammes(string numeroTiers, string refArticle, string quantite, string intituleGamme1, string intituleGamme2 = "")
        {
            try
            {

                // No initialiser is needed because this is the only TryParse and it always assigns
                // quantiteOut, setting it to 0 on failure.
                decimal quantiteOut;
                if (!decimal.TryParse(quantite?.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out quantiteOut))
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string>
                    { "quantite" });

                var sageManager = ManagerHelper.Instance.SageManager;
                // The label overload of GetTarifRemiseSurQuantite, chosen by the two strings after
                // the quantity. Both labels go through as received.
                return
                    TarifMapper.Instance.Map(
                        sageManager.Gecomaes.TarifManager.GetTarifRemiseSurQuantite(numeroTiers, refArticle,
                            quantiteOut, intituleGamme1,
                            intituleGamme2));
            }
            catch (System.Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        #endregion

        #region Service GetTarifRemiseSurMontantByClientAndRefArticleWithIntitulesGammes

        /// <summary>
        /// RecupererTarifRemiseSurMontantParClientEtRefArticleParIntituleGammes
        /// </summary>
        /// <param name="numeroTiers"></param>
        /// <param name="refArticle"></param>
        /// <param name="montant"></param>
        /// <param name="intituleGamme1"></param>
        /// <param name="intituleGamme2"></param>
        /// <returns></returns>
        public TarifRemise GetTarifRemiseSurMontantByClientAndRefArticleWithIntitulesGammes(string numeroTiers, string refArticle, string montant, string intituleGamme1, string intituleGamme2 = "")
        {
            try
            {

                decimal montantOut;
                // Single parse with the same comma-to-point rule. "" and null both fail and report
                // montant.
                if (!decimal.TryParse(montant?.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out montantOut))
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string>
                    { "montant" });

                var sageManager = ManagerHelper.Instance.SageManager;
                // The label overload of GetTarifRemiseSurMontant for a customer. The customer and
                // article are not checked here.
                return
                    TarifMapper.Instance.Map(
                        sageManager.Gecomaes.TarifManager.GetTarifRemiseSurMontant(numeroTiers, refArticle,
                            montantOut, intituleGamme1, intituleGamme2));
            }
            catch (System.Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        #endregion

        #region Service GetTarifRemiseSurQuantiteByCategorieTarifaireAndRefArticleWithIntitulesGammes

        /// <summary>
        /// RecupererTarifRemiseSurQuantiteParCategorieTarifaireEtRefArticleParIntituleGammes
        /// </summary>
        /// <param name="idCategorieTarifaire"></param>
        /// <param name="refArticle"></param>
        /// <param name="quantite"></param>
        /// <param name="intituleGamme1"></param>
        /// <param name="intituleGamme2"></param>
        /// <returns></returns>
        public TarifRemise GetTarifRemiseSurQuantiteByCategorieTarifaireAndRefArticleWithIntitulesGammes(string idCategorieTarifaire, string refArticle, string quantite, string intituleGamme1, string intituleGamme2 = "")
        {
            try
            {

                short idCategorieTarifaireOut = 0;
                decimal quantiteOut = 0;
                // The category parse comes first, so when it fails the quantity is never parsed,
                // which is why quantiteOut has an initialiser. Both names are reported either way.
                if (!short.TryParse(idCategorieTarifaire, out idCategorieTarifaireOut) ||
                    !decimal.TryParse(quantite?.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out quantiteOut))
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string>
                    { "idCategorieTarifaire", "quantite" });

                var sageManager = ManagerHelper.Instance.SageManager;
                // A short first argument and string labels select the category-and-label overload
                // of GetTarifRemiseSurQuantite.
                return
                    TarifMapper.Instance.Map(
                        sageManager.Gecomaes.TarifManager.GetTarifRemiseSurQuantite(idCategorieTarifaireOut, refArticle,
                            quantiteOut, intituleGamme1, intituleGamme2));
            }
            catch (System.Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        #endregion

        #region Service GetTarifRemiseSurMontantByCategorieTarifaireAndRefArticleWithIntituleGammes

        /// <summary>
        /// RecupererTarifRemiseSurMontantParCategorieTarifaireEtRefArticleParIntituleGammes
        /// </summary>
        /// <param name="idCategorieTarifaire"></param>
        /// <param name="refArticle"></param>
        /// <param name="montant"></param>
        /// <param name="intituleGamme1"></param>
        /// <param name="intituleGamme2"></param>
        /// <returns></returns>
        public TarifRemise GetTarifRemiseSurMontantByCategorieTarifaireAndRefArticleWithIntituleGammes(string idCategorieTarifaire, string refArticle, string montant, string intituleGamme1, string intituleGamme2 = "")
        {
            try
            {

                short idCategorieTarifaireOut = 0;
                decimal montantOut = 0;

                // Same two-step parse as the quantity version. A category such as "2" with montant
                // "10,5" gives 2 and 10.5.
                if (!short.TryParse(idCategorieTarifaire, out idCategorieTarifaireOut) ||
                    !decimal.TryParse(montant?.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out montantOut))
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string>
                    { "idCategorieTarifaire", "montant" });

                var sageManager = ManagerHelper.Instance.SageManager;
                // A short first argument and string labels select the category-and-label overload
                // of GetTarifRemiseSurMontant.
                return
                    TarifMapper.Instance.Map(
                        sageManager.Gecomaes.TarifManager.GetTarifRemiseSurMontant(idCategorieTarifaireOut, refArticle,
                            montantOut, intituleGamme1, intituleGamme2));
            }
            catch (System.Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        #endregion

        #region Service GetListTarifRemiseClient

        /// <summary>
        /// RecupererListTarifRemiseClient
        /// </summary>
        /// <param name="numeroTiers"></param>
        /// <param name="refArticle"></param>
        /// <param name="idGamme1"></param>
        /// <param name="idGamme2"></param>
        /// <returns></returns>
        public IList<TarifRemise> GetListTarifRemiseClient(string numeroTiers, string refArticle, int idGamme1 = 0, int idGamme2 = 0)
        {
            try
            {

                // No argument checks here. The manager receives the values as given, and its list
                // is built by ToList inside the try so that query errors are converted here.
                var sageManager = ManagerHelper.Instance.SageManager;
                return
                    TarifMapper.Instance.Map(
                        sageManager.Gecomaes.TarifManager.GetListTarifRemiseClient(numeroTiers, refArticle, idGamme1,
                            idGamme2).ToList());
            }
            catch (System.Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }


        #endregion

        #region Service GetListTarifRemiseCategorieTarifaire

        /// <summary>
        /// RecupererListTarifRemiseCategorieTarifaire
        /// </summary>
        /// <param name="idCategorieTarifaire"></param>
        /// <param name="refArticle"></param>
        /// <param name="idGamme1"></param>
        /// <param name="idGamme2"></param>
        /// <returns></returns>
        public IList<TarifRemise> GetListTarifRemiseCategorieTarifaire(short idCategorieTarifaire, string refArticle, int idGamme1 = 0, int idGamme2 = 0)
        {
            try
            {

                // The category comes in already typed as a short, so nothing is parsed. The id
                // overload of GetListTarifRemiseCategorieTarifaire is used.
                var sageManager = ManagerHelper.Instance.SageManager;
                return
                    TarifMapper.Instance.Map(
                        sageManager.Gecomaes.TarifManager.GetListTarifRemiseCategorieTarifaire(idCategorieTarifaire,
                            refArticle, idGamme1, idGamme2).ToList());
            }
            catch (System.Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// RecupererListTarifRemiseClientParIntituleGammes
        /// </summary>
        /// <param name="numeroTiers"></param>
        /// <param name="refArticle"></param>
        /// <param name="intituleGamme1"></param>
        /// <param name="intituleGamme2"></param>
        /// <returns></returns>
        public IList<TarifRemise> GetListTarifRemiseClientWithIntitulesGammes(string numeroTiers, string refArticle,
            string intituleGamme1, string intituleGamme2 = "")
        {
            try
            {

                // Same manager name as GetListTarifRemiseClient. The string labels select its
                // label overload, and intituleGamme2 defaults to "".
                var sageManager = ManagerHelper.Instance.SageManager;
                return
                    TarifMapper.Instance.Map(
                        sageManager.Gecomaes.TarifManager.GetListTarifRemiseClient(numeroTiers, refArticle, intituleGamme1,
                            intituleGamme2).ToList());
            }
            catch (System.Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// RecupererListTarifRemiseCategorieTarifaireParIntituleGammes
        /// </summary>
        /// <param name="idCategorieTarifaire"></param>
        /// <param name="refArticle"></param>
        /// <param name="intituleGamme1"></param>
        /// <param name="intituleGamme2"></param>
        /// <returns></returns>
        public IList<TarifRemise> GetListTarifRemiseCategorieTarifaireWithIntitulesGammes(short idCategorieTarifaire, string refArticle, string intituleGamme1, string intituleGamme2 = "")
        {
            try
            {

                // The string labels select the label overload of
                // GetListTarifRemiseCategorieTarifaire. The other arguments go through unchecked.
                var sageManager = ManagerHelper.Instance.SageManager;
                return
                    TarifMapper.Instance.Map(
                        sageManager.Gecomaes.TarifManager.GetListTarifRemiseCategorieTarifaire(idCategorieTarifaire,
                            refArticle, intituleGamme1, intituleGamme2).ToList());
            }
            catch (System.Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        #endregion

        #region Service UpdateRemiseFamilleClient

        /// <summary>
        /// MiseAJourRemiseFamilleClient
        /// </summary>
        /// <param name="remiseFamilleClient"></param>
        /// <returns></returns>
        public RemiseFamilleClient UpdateRemiseFamilleClient(RemiseFamilleClient remiseFamilleClient)
        {

            try
            {
                // Only null is rejected. The key fields are not checked before mapping.
                if (remiseFamilleClient == null)
                {
                    ExceptionHelper.Instance.ThrowArgumentException("remiseFamilleClient");
                }

                var sageManager = ManagerHelper.Instance.SageManager;
                // The mapped object is kept, not just passed on, because its CodeFamille is used
                // again for the read-back after the update.
                var mappedRemiseFamilleClient = TarifMapper.Instance.Map(remiseFamilleClient);
                sageManager.Gecomaes.TarifManager.UpdateRemiseFamilleClient(mappedRemiseFamilleClient);

                // The row is read back after the update, so the caller gets what the manager
                // stored rather than an echo of the input. The key mixes sources: CodeFamille from
                // the mapped object and NumeroTiers from the original contract object.
                return TarifMapper.Instance.Map(sageManager.Gecomaes.TarifManager.GetRemiseFamilleClient(mappedRemiseFamilleClient.CodeFamille, remiseFamilleClient.NumeroTiers));
            }
            catch (System.Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// UpdateListRemiseFamilleClient
        /// </summary>
        /// <param name="remiseFamilleClientList"></param>
        /// <returns></returns>
        public List<RemiseFamilleClient> UpdateListRemiseFamilleClient(List<RemiseFamilleClient> remiseFamilleClientList)
        {

            try
            {
                // A null list is rejected. An empty list passes, leads to an update call with an
                // empty list, and returns an empty result.
                if (remiseFamilleClientList == null)
                {
                    ExceptionHelper.Instance.ThrowArgumentException("remiseFamilleClientList");
                }

                var sageManager = ManagerHelper.Instance.SageManager;
                var mappedRemiseFamilleClientList = TarifMapper.Instance.Map(remiseFamilleClientList);
                // One manager call updates the whole mapped list before anything is read. The
                // read-backs below therefore see the results of every update in the batch.
                sageManager.Gecomaes.TarifManager.UpdateRemiseFamilleClient(mappedRemiseFamilleClientList);

                var result = new List<RemiseFamilleClient>();

                // One read per entry, so n entries cost one write and n reads, and the result
                // follows the order of the mapped list. Two entries with the same CodeFamille and
                // NumeroTiers give two copies of the same stored row.
                foreach (var mappedRemiseFamilleClient in mappedRemiseFamilleClientList)
                {
                    // Both key parts come from the mapped entry here, unlike the single-item
                    // method, which takes NumeroTiers from the contract object.
                    result.Add(TarifMapper.Instance.Map(sageManager.Gecomaes.TarifManager.GetRemiseFamilleClient(mappedRemiseFamilleClient.CodeFamille, mappedRemiseFamilleClient.NumeroTiers)));
                }
                return result;
            }
            catch (System.Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        #endregion

        #region Service InsertRemiseFamilleClient

        /// <summary>
        /// InsertRemiseFamilleClient
        /// </summary>
        /// <param name="remiseFamilleClient"></param>
        /// <param name="guidCreateur"></param>
        /// <returns></returns>
        public RemiseFamilleClient InsertRemiseFamilleClient(RemiseFamilleClient remiseFamilleClient, System.Guid? guidCreateur = null)
        {
            try
            {

                // A null item is rejected. The guid may be null and is passed through as given.
                if (remiseFamilleClient == null)
                {
                    ExceptionHelper.Instance.ThrowArgumentException("remiseFamilleClient");
                }

                var sageManager = ManagerHelper.Instance.SageManager;
                var mappedRemiseFamilleClient = TarifMapper.Instance.Map(remiseFamilleClient);
                sageManager.Gecomaes.TarifManager.InsertRemiseFamilleClient(mappedRemiseFamilleClient, guidCreateur);
                // The inserted row is read back by CodeFamille from the mapped object and
                // NumeroTiers from the input, so the result shows what the manager stored.
                return TarifMapper.Instance.Map(sageManager.Gecomaes.TarifManager.GetRemiseFamilleClient(mappedRemiseFamilleClient.CodeFamille, remiseFamilleClient.NumeroTiers));
            }
            catch (System.Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// InsertListRemiseFamilleClient
        /// </summary>
        /// <param name="remiseFamilleClientList"></param>
        /// <param name="guidCreateur"></param>
        /// <returns></returns>
        public List<RemiseFamilleClient> InsertListRemiseFamilleClient(List<RemiseFamilleClient> remiseFamilleClientList, System.Guid? guidCreateur = null)
        {
            try
            {

                if (remiseFamilleClientList == null)
                {
                    ExceptionHelper.Instance.ThrowArgumentException("remiseFamilleClientList");
                }

                var sageManager = ManagerHelper.Instance.SageManager;
                var mappedRemiseFamilleClientList = TarifMapper.Instance.Map(remiseFamilleClientList);
                // The whole mapped list is inserted in one call with a single creator guid shared
                // by all entries, then each entry is read back in the loop below.
                sageManager.Gecomaes.TarifManager.InsertRemiseFamilleClient(mappedRemiseFamilleClientList, guidCreateur);

                var result = new List<RemiseFamilleClient>();

                foreach (var mappedRemiseFamilleClient in mappedRemiseFamilleClientList)
                {
                    // Reads each inserted entry by the mapped CodeFamille and NumeroTiers, in the
                    // order of the mapped list. An empty input list gives an empty result.
                    result.Add(TarifMapper.Instance.Map(sageManager.Gecomaes.TarifManager.GetRemiseFamilleClient(mappedRemiseFamilleClient.CodeFamille, mappedRemiseFamilleClient.NumeroTiers)));
                }
                return result;
            }
            catch (System.Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        #endregion

        #region Service GetListRemiseFamilleClient

        /// <summary>
        /// RecupererListRemiseFamilleClient
        /// </summary>
        /// <param name="criteria"></param>
        /// <param name="orders"></param>
        /// <param name="pageNumber"></param>
        /// <param name="rowsPerPage"></param>
        /// <returns></returns>
        public List<RemiseFamilleClient> GetListRemiseFamilleClient(
            Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            try
            {

                // Paged family-discount query with the same criteria and order conversion as the
                // tarif list methods. The paging values are passed unchanged.
                var sageManager = ManagerHelper.Instance.SageManager;
                return
                  TarifMapper.Instance.Map(
                      sageManager.Gecomaes.TarifManager.GetListRemiseFamilleClients(
                          CommonMapper.Instance.Map(criteria),
                          CommonMapper.Instance.Map(orders), pageNumber, rowsPerPage).ToList());
            }
            catch (System.Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        #endregion

        #region Service RemisesFamilleClient

        /// <summary>
        /// RemiseFamilleClient
        /// </summary>
        /// <param name="pageNumber"></param>
        /// <param name="rowsPerPage"></param>
        /// <returns></returns>
        public List<RemiseFamilleClient> RemisesFamilleClient(int pageNumber = 0, int rowsPerPage = 0)
        {
            // Alias with null criteria and orders. Fault conversion comes from
            // GetListRemiseFamilleClient.
            return GetListRemiseFamilleClient(null, null, pageNumber, rowsPerPage);
        }

        #endregion

        #region Service GetListRemiseFamilleClientByCodeFamille

        /// <summary>
        /// RecupererListRemiseFamilleClientParfamille
        /// </summary>
        /// <param name="codeFamille"></param>
        /// <returns></returns>
        public List<RemiseFamilleClient> GetListRemiseFamilleClientByCodeFamille(string codeFamille)
        {

            try
            {

                // codeFamille is not checked and goes straight to the manager's per-family query.
                // The result list is built inside the try.
                var sageManager = ManagerHelper.Instance.SageManager;
                return
                    TarifMapper.Instance.Map(
                        sageManager.Gecomaes.TarifManager.GetListRemiseFamilleClientsParFamille(codeFamille).ToList());
            }
            catch (System.Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        #endregion

        #region Service GetListRemiseFamilleClientByNumeroClient

        /// <summary>
        /// RecupererListRemiseFamilleClientParclient
        /// </summary>
        /// <param name="numeroClient"></param>
        /// <returns></returns>
        public List<RemiseFamilleClient> GetListRemiseFamilleClientByNumeroClient(string numeroClient)
        {

            try
            {
                // Per-customer family-discount list. numeroClient goes to the manager unchecked.
                var sageManager = ManagerHelper.Instance.SageManager;
                return
                    TarifMapper.Instance.Map(
                        sageManager.Gecomaes.TarifManager.GetListRemiseFamilleClientsParClient(numeroClient).ToList());
            }
            catch (System.Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        #endregion

        #region Service GetRemiseFamilleClient

        /// <summary>
        /// RecupererRemiseFamilleClient
        /// </summary>
        /// <param name="codeFamille"></param>
        /// <param name="numeroClient"></param>
        /// <returns></returns>
        public RemiseFamilleClient GetRemiseFamilleClient(string codeFamille, string numeroClient)
        {
            try
            {

                // A single row by its two keys. Whatever the manager returns for a missing pair is
                // passed to TarifMapper as is.
                var sageManager = ManagerHelper.Instance.SageManager;
                return TarifMapper.Instance.Map(
                    sageManager.Gecomaes.TarifManager.GetRemiseFamilleClient(codeFamille, numeroClient));
            }
            catch (System.Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        #endregion

        #region Service DeletRemiseFamilleClient

        /// <summary>
        /// DeleteRemiseFamilleClient
        /// </summary>
        /// <param name="codeFamille"></param>
        /// <param name="numeroTiers"></param>
        /// <returns></returns>
        public bool DeletRemiseFamilleClient(string codeFamille, string numeroTiers)
        {
            try
            {

                var sageManager = ManagerHelper.Instance.SageManager;
                // Deletes by the two keys without reading the row first. Both keys go to the
                // manager unchecked.
                sageManager.Gecomaes.TarifManager.DeleteRemiseFamilleClient(codeFamille, numeroTiers);
                // True once the manager call returns. Any failure goes through the catch, so false
                // is never returned.
                return true;
            }
            catch (System.Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        #endregion

        #region Service GetPrixUnitaireLigneArticle

        /// <summary>
        /// GetPrixUnitaireLigneArticle
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public PrixUnitaireLigneArticle GetPrixUnitaireLigneArticle(PrixUnitaireLigneArticleParams parameters)
        {
            try
            {
                // Raised directly instead of through ExceptionHelper. Because it is inside the
                // try, the catch below still hands it to ThrowFaultException.
                if (parameters == null)
                    throw new System.ArgumentNullException("parameters");

                var sageManager = ManagerHelper.Instance.SageManager;

                // The parameters are mapped to the manager's type, the unit price is computed by
                // the manager, and the result is mapped back to the contract type, all in one
                // expression inside the try.
                return TarifMapper.Instance.Map(sageManager.Gecomaes.TarifManager.GetPrixUnitaireLigneArticle(TarifMapper.Instance.Map(parameters)));
            }
            catch (System.Exception ex)
            {
                // Receives the null-argument error above as well as any mapping or manager
                // failure, so callers see the same conversion for both.
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        #endregion
    }
}
