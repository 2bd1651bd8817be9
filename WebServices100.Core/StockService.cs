/*
 * Answers stock queries on Depot, Emplacement, LotSerie, StockDepot and StockEmplacement records.
 * All of them go through the StockManager of the manager from ManagerHelper.Instance, and
 * StockMapper turns each result into data-contract objects. Typed Get methods do the work.
 * String-taking methods such as DepotsById, EmplacementDefaut or StockEmplacements parse their
 * text into int or decimal, report unparsable arguments by name through
 * ExceptionHelper.Instance.ThrowInvalidArgumentException, and then delegate. Methods keyed by an
 * article reference reject a blank one first. Each try block hands any exception to
 * ThrowFaultException and then rethrows it with a bare throw.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using WebServices100.Core.Helpers;
using WebServices100.Core.Mappers;
using WebServices100.ServiceContracts.ServiceContract;
using dataModel = WebServices100.Model.DataContract;

namespace WebServices100.Core
{
    public class StockService : IStockService
    {
        public dataModel.Depot GetDepot(int idDepot)
        {
            try
            {
                var manager = ManagerHelper.Instance.SageManager;
                // A single object is mapped here, so no ToList is needed. The one name
                // StockMapper.Instance.Map serves every result type in this class, and the
                // argument's type selects the conversion.
                return StockMapper.Instance.Map(manager.Gecomaes.StockManager.GetDepot(idDepot));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                // The bare throw rethrows the caught exception if ThrowFaultException returns, and
                // gives the compiler a path that ends without a return value.
                throw;
            }
        }

        public dataModel.Depot DepotsById(string id)
        {
            try
            {
                int idDepot = 0;
                // int.TryParse uses integer style and the current culture. " 12 " and "-3" parse;
                // "12.0", "abc", "" and null fail and leave idDepot at 0.
                if (!int.TryParse(id, out idDepot))
                {
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string> { "id" });
                }
                return GetDepot(idDepot);
            }
            catch (Exception ex)
            {
                // This catch receives the invalid-argument exception raised above. It also
                // receives whatever GetDepot rethrew after its own catch, and that exception then
                // reaches ThrowFaultException a second time.
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public dataModel.Emplacement GetEmplacement(int idDepot, int idEmplacement)
        {
            try
            {
                var manager = ManagerHelper.Instance.SageManager;
                return StockMapper.Instance.Map(manager.Gecomaes.StockManager.GetEmplacement(idDepot, idEmplacement));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public dataModel.Emplacement EmplacementsDepotById(string idDepot, string idEmplacement)
        {
            try
            {
                int idDepotT = 0, idEmplacementT = 0;
                // The || short-circuits, so when idDepot fails, idEmplacement is not parsed at
                // all. The error names both parameters whichever one failed.
                if (!int.TryParse(idDepot, out idDepotT) || !int.TryParse(idEmplacement, out idEmplacementT))
                {
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string> { "idDepot", "idEmplacement" });
                }
                return GetEmplacement(idDepotT, idEmplacementT);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }
        public dataModel.Emplacement GetEmplacementParDefaut(string refArticle, int idDepot, int idGamme1 = 0, int idGamme2 = 0)
        {
            try
            {
                // Only refArticle is validated. idDepot and the two gamme ids, which default to 0,
                // go to the manager unchanged.
                if (string.IsNullOrWhiteSpace(refArticle))
                {
                    ExceptionHelper.Instance.ThrowArgumentException("refArticle");
                }
                var manager = ManagerHelper.Instance.SageManager;
                return StockMapper.Instance.Map(manager.Gecomaes.StockManager.GetEmplacementParDefaut(refArticle, idDepot, idGamme1, idGamme2));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// The optional gamme ids arrive as text defaulting to "0". That parses to 0 and so matches
        /// the int defaults of GetEmplacementParDefaut.
        /// </summary>
        public dataModel.Emplacement EmplacementDefaut(string refArticle, string idDepot, string idGamme1 = "0", string idGamme2 = "0")
        {
            try
            {
                int idDepotT = 0, idGamme1T = 0, idGamme2T = 0;
                // Parsing stops at the first failure, and the error always lists depot, gamme1 and
                // gamme2 together. An explicit null gamme id fails here, whereas StockEmplacements
                // skips a null.
                if (!int.TryParse(idDepot, out idDepotT) || !int.TryParse(idGamme1, out idGamme1T) || !int.TryParse(idGamme2, out idGamme2T))
                {
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string> { "depot", "gamme1", "gamme2" });
                }
                // refArticle is checked only inside GetEmplacementParDefaut. A blank reference is
                // therefore reported as an argument error only after all three ids have parsed.
                return GetEmplacementParDefaut(refArticle, idDepotT, idGamme1T, idGamme2T);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public List<dataModel.Depot> GetListDepot(dataModel.Criteria criteria = null, List<dataModel.Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            try
            {
                var manager = ManagerHelper.Instance.SageManager;
                // ToList enumerates the manager's depots inside the try, so an enumeration error
                // reaches the catch. Criteria and orders go through CommonMapper first.
                return StockMapper.Instance.Map(manager.Gecomaes.StockManager.GetListDepot(CommonMapper.Instance.Map(criteria), CommonMapper.Instance.Map(orders), pageNumber, rowsPerPage).ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public List<dataModel.Depot> Depots(int pageNumber = 0, int rowsPerPage = 0)
        {
            // Paging-only form: null criteria and orders are handed to GetListDepot, which maps
            // them with CommonMapper like any caller-supplied value.
            return GetListDepot(null, null, pageNumber, rowsPerPage);
        }

        public List<dataModel.Emplacement> GetListEmplacement(dataModel.Criteria criteria = null, List<dataModel.Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            try
            {
                var manager = ManagerHelper.Instance.SageManager;
                // Same paged shape as GetListDepot, applied to Emplacement records through
                // StockManager.GetListEmplacement.
                return StockMapper.Instance.Map(manager.Gecomaes.StockManager.GetListEmplacement(CommonMapper.Instance.Map(criteria), CommonMapper.Instance.Map(orders), pageNumber, rowsPerPage).ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public List<dataModel.Emplacement> Emplacements(int pageNumber = 0, int rowsPerPage = 0)
        {
            return GetListEmplacement(null, null, pageNumber, rowsPerPage);
        }

        public List<dataModel.Emplacement> GetListEmplacementByDepot(int idDepot)
        {
            try
            {
                var manager = ManagerHelper.Instance.SageManager;
                // The locations come from the manager for idDepot alone; this query takes no
                // criteria, order or paging.
                return StockMapper.Instance.Map(manager.Gecomaes.StockManager.GetListEmplacementByDepot(idDepot).ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public List<dataModel.Emplacement> EmplacementsDepot(string idDepot)
        {
            try
            {
                int idDepotT = 0;
                // A failed parse leaves idDepotT at 0. The parameter is reported under the name
                // "idDepot".
                if (!int.TryParse(idDepot, out idDepotT))
                {
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string> { "idDepot" });
                }
                return GetListEmplacementByDepot(idDepotT);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public List<dataModel.LotSerie> GetListLotSerie(dataModel.Criteria criteria = null, List<dataModel.Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            try
            {
                var manager = ManagerHelper.Instance.SageManager;
                // Same paged shape for LotSerie records. GetListLotSerieDisponible and
                // GetCombinaisonLotSerie return the same record type from narrower queries.
                return StockMapper.Instance.Map(manager.Gecomaes.StockManager.GetListLotSerie(CommonMapper.Instance.Map(criteria), CommonMapper.Instance.Map(orders), pageNumber, rowsPerPage).ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// idDepot defaults to 0 and is passed unchanged. LotSeriesArticle passes that same 0
        /// explicitly.
        /// </summary>
        public List<dataModel.LotSerie> GetListLotSerieDisponible(string refArticle, int idDepot = 0)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(refArticle))
                {
                    ExceptionHelper.Instance.ThrowArgumentException("refArticle");
                }
                var manager = ManagerHelper.Instance.SageManager;
                return StockMapper.Instance.Map(manager.Gecomaes.StockManager.GetListLotSerieDisponible(refArticle, idDepot).ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// idDepot comes as text defaulting to "0", so omitting it yields the same 0 that
        /// GetListLotSerieDisponible uses by default.
        /// </summary>
        public List<dataModel.LotSerie> ListLotSerieDisponible(string refArticle, string idDepot = "0")
        {
            try
            {
                int idDepotT = 0;
                if (!int.TryParse(idDepot, out idDepotT))
                {
                    // The error names this parameter "depot", not "idDepot".
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string> { "depot" });
                }
                // The depot text is checked here first; refArticle is checked only inside
                // GetListLotSerieDisponible.
                return GetListLotSerieDisponible(refArticle, idDepotT);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public List<dataModel.LotSerie> LotSeriesArticle(string refArticle)
        {
            // This skips any text parsing and passes depot 0 directly, so the only argument error
            // possible is a blank refArticle.
            return GetListLotSerieDisponible(refArticle, 0);
        }

        public List<dataModel.LotSerie> GetCombinaisonLotSerie(string refArticle, int idDepot, decimal quantite)
        {
            try
            {
                var manager = ManagerHelper.Instance.SageManager;
                // refArticle, idDepot and quantite go to StockManager.GetCombinaisonLotSerie as
                // received; this method performs no argument checks of its own.
                return StockMapper.Instance.Map(manager.Gecomaes.StockManager.GetCombinaisonLotSerie(refArticle, idDepot, quantite).ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public List<dataModel.LotSerie> CombinaisonLotSeries(string refArticle, string idDepot, string quantite)
        {
            try
            {
                // Unlike the || chains elsewhere, both parameters are always parsed and every
                // failure is recorded. The error therefore lists exactly the parameters that
                // failed.
                int idDepotT = 0; decimal quantiteT = 0; List<string> invalidParameters = new List<string>();

                if (!int.TryParse(idDepot, out idDepotT))
                {
                    invalidParameters.Add("depot");
                }
                // A comma or a point is the decimal separator, whatever the server's culture.
                if (!decimal.TryParse(quantite?.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out quantiteT))
                {
                    // For example, "2,5" becomes "2.5" and parses to 2.5. "1,234.5" becomes
                    // "1.234.5" and fails, so group separators cannot be used. A null quantite
                    // stays null and fails.
                    invalidParameters.Add("quantite");
                }
                if (invalidParameters.Count > 0)
                {
                    // This exception is raised inside the try, so it also passes through the catch
                    // below and ThrowFaultException.
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(invalidParameters);
                }
                return GetCombinaisonLotSerie(refArticle, idDepotT, quantiteT);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }
        public List<dataModel.StockDepot> GetListStock(dataModel.Criteria criteria = null, List<dataModel.Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            try
            {
                var manager = ManagerHelper.Instance.SageManager;
                // Same paged shape, returning StockDepot records from StockManager.GetListStock.
                return StockMapper.Instance.Map(manager.Gecomaes.StockManager.GetListStock(CommonMapper.Instance.Map(criteria), CommonMapper.Instance.Map(orders), pageNumber, rowsPerPage).ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public List<dataModel.StockDepot> StockDepots(int pageNumber = 0, int rowsPerPage = 0)
        {
            // Paging-only form of GetListStock with null criteria and orders.
            return GetListStock(null, null, pageNumber, rowsPerPage);
        }

        public List<dataModel.StockEmplacement> GetListStockEmplacement(string refArticle, int idDepot, int idGamme1 = 0, int idGamme2 = 0)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(refArticle))
                {
                    ExceptionHelper.Instance.ThrowArgumentException("refArticle");
                }
                var manager = ManagerHelper.Instance.SageManager;
                // A blank refArticle is rejected above. idDepot and the gamme ids, defaulting to
                // 0, are passed as given.
                return StockMapper.Instance.Map(manager.Gecomaes.StockManager.GetListStockEmplacement(refArticle, idDepot, idGamme1, idGamme2).ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public List<dataModel.StockEmplacement> StockEmplacements(string refArticle, string idDepot, string idGamme1 = "0", string idGamme2 = "0")
        {
            try
            {
                int idDepotT = 0, idGamme1T = 0, idGamme2T = 0;
                List<string> invalidParameters = new List<string>();
                // A null idGamme1 or idGamme2 is skipped rather than rejected and leaves that id
                // at 0. A null idDepot fails int.TryParse and is reported as "depot".
                if (idGamme1 != null && !int.TryParse(idGamme1, out idGamme1T))
                {
                    invalidParameters.Add("idGamme1");
                }
                if (idGamme2 != null && !int.TryParse(idGamme2, out idGamme2T))
                {
                    invalidParameters.Add("idGamme2");
                }
                if (!int.TryParse(idDepot, out idDepotT))
                {
                    invalidParameters.Add("depot");
                }
                // All three checks run before anything is thrown. For example, idGamme1 "x" with
                // idDepot "" yields an error naming idGamme1 and depot.
                if (invalidParameters.Count > 0)
                {
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(invalidParameters);
                }
                // refArticle is checked only inside GetListStockEmplacement, after the numeric
                // parameters have been validated.
                return GetListStockEmplacement(refArticle, idDepotT, idGamme1T, idGamme2T);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }
        
        public List<dataModel.StockDepot> GetListStockGamme(dataModel.Criteria criteria = null, List<dataModel.Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            try
            {
                var manager = ManagerHelper.Instance.SageManager;
                // Takes the same criteria, orders and paging as GetListStock and also yields
                // StockDepot records, but through the manager's GetListStockGamme query.
                return StockMapper.Instance.Map(manager.Gecomaes.StockManager.GetListStockGamme(CommonMapper.Instance.Map(criteria), CommonMapper.Instance.Map(orders), pageNumber, rowsPerPage).ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }
        public dataModel.StockDepot GetStockByRefArticle(string refArticle, int idDepot)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(refArticle))
                {
                    ExceptionHelper.Instance.ThrowArgumentException("refArticle");
                }
                var manager = ManagerHelper.Instance.SageManager;
                // One StockDepot is mapped for the given article and depot, so no ToList is
                // applied.
                return StockMapper.Instance.Map(manager.Gecomaes.StockManager.GetStockByRefArticle(refArticle, idDepot));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public dataModel.StockDepot StockDepotArticle(string refArticle, string idDepot)
        {
            try
            {
                int idDepotT = 0;
                if (!int.TryParse(idDepot, out idDepotT))
                {
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string> { "idDepot" });
                }
                // A blank refArticle is caught one level down, in GetStockByRefArticle, once
                // idDepot has parsed.
                return GetStockByRefArticle(refArticle, idDepotT);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public dataModel.StockDepot GetStockByRefArticleGamme(string refArticle, int idDepot, int idGamme1, int idGamme2)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(refArticle))
                {
                    ExceptionHelper.Instance.ThrowArgumentException("refArticle");
                }
                var manager = ManagerHelper.Instance.SageManager;
                return StockMapper.Instance.Map(manager.Gecomaes.StockManager.GetStockByRefArticleGamme(refArticle, idDepot, idGamme1, idGamme2));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public dataModel.StockDepot StockDepotGamme(string refArticle, string idDepot, string idGamme1, string idGamme2)
        {
            try
            {
                int idDepotT = 0, idGamme1T = 0, idGamme2T = 0;
                // A bad idDepot stops the || chain, yet the error still names idDepot, idGamme1
                // and idGamme2 together. There are no gamme defaults here, so all three must be
                // supplied, and null fails.
                if (!int.TryParse(idDepot, out idDepotT) || !int.TryParse(idGamme1, out idGamme1T) || !int.TryParse(idGamme2, out idGamme2T))
                {
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string> { "idDepot", "idGamme1", "idGamme2" });
                }
                return GetStockByRefArticleGamme(refArticle, idDepotT, idGamme1T, idGamme2T);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// idEmplacement has no default, unlike the two gamme ids. All four ints are passed to the
        /// manager unchanged after the refArticle check.
        /// </summary>
        public dataModel.StockEmplacement GetStockEmplacement(string refArticle, int idDepot, int idEmplacement, int idGamme1 = 0, int idGamme2 = 0)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(refArticle))
                {
                    ExceptionHelper.Instance.ThrowArgumentException("refArticle");
                }
                var manager = ManagerHelper.Instance.SageManager;
                return StockMapper.Instance.Map(manager.Gecomaes.StockManager.GetStockEmplacement(refArticle, idDepot, idEmplacement, idGamme1, idGamme2));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public dataModel.StockEmplacement StockEmplacementById(string refArticle, string idDepot, string idEmplacement, string idGamme1 = "0", string idGamme2 = "0")
        {
            try
            {
                int idDepotT = 0, idEmplacementT = 0, idGamme1T = 0, idGamme2T = 0;
                // Four parses are chained with ||. A failing idEmplacement is reported under the
                // name "id", in a list that always holds all four names.
                if (!int.TryParse(idDepot, out idDepotT) || !int.TryParse(idEmplacement, out idEmplacementT) || !int.TryParse(idGamme1, out idGamme1T) || !int.TryParse(idGamme2, out idGamme2T))
                {
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string> { "depot", "id", "gamme1", "gamme2" });
                }
                // refArticle is validated only inside GetStockEmplacement, after every numeric
                // argument has parsed.
                return GetStockEmplacement(refArticle, idDepotT, idEmplacementT, idGamme1T, idGamme2T);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }
    }
}
