/*
 * Exposes accounting entries (Ecriture) and their analytic lines as service operations. Each call
 * goes to the EcritureManager reached through ManagerHelper.Instance.SageManager.Maestria, and
 * parameters and results are converted with EcritureMapper, DossierMapper, CommonMapper and
 * InfoLibreMapper. Most read operations come in pairs: a typed method that validates and calls the
 * manager, and a thin variant that parses text or fixes arguments before delegating to it. Every
 * manager call sits inside a try whose catch hands the exception to
 * ExceptionHelper.ThrowFaultException, so argument errors raised inside the try go through the
 * same conversion. The insert methods write first, then read each stored entry back, so callers
 * receive what the manager holds after the insert.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Veldevo.SageFramework.Common;
using WebServices100.Core.Helpers;
using WebServices100.Core.Mappers;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;

namespace WebServices100.Core
{
    public class EcritureService : IEcritureService
    {
        /// <summary>
        /// Rejects a blank account before the manager is touched. The optional period, ordering and
        /// paging arguments are converted by their mappers and passed on unchanged, so a null
        /// periode or orders reaches DossierMapper or CommonMapper as null.
        /// </summary>
        public List<Ecriture> GetEcrituresByCompteGeneral(string compteGeneral, Periode periode = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0, bool includeEcrituresAnalytiques = false)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(compteGeneral))
                {
                    ExceptionHelper.Instance.ThrowArgumentException("compteGeneral");
                }
                var manager = ManagerHelper.Instance.SageManager;
                // ToList enumerates the manager's sequence inside the try, so errors raised while
                // reading it are caught here rather than after the method returns.
                return EcritureMapper.Instance.Map(manager.Maestria.EcritureManager.GetEcrituresByCompteGeneral(compteGeneral, DossierMapper.Instance.Map(periode), CommonMapper.Instance.Map(orders), pageNumber, rowsPerPage, includeEcrituresAnalytiques).ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                // The compiler cannot know that ThrowFaultException throws, so this bare throw is
                // what lets the method end on every path without a return. If the helper ever
                // returns, it rethrows the original exception with its stack intact.
                throw;
            }
        }

        /// <summary>
        /// Shortcut with every optional argument at its default: no period, no ordering, page 0
        /// with 0 rows, and no analytic lines. EcrituresCompteWithAnalytiques differs only in the
        /// last flag.
        /// </summary>
        public List<Ecriture> EcrituresCompte(string compteGeneral)
        {
            return GetEcrituresByCompteGeneral(compteGeneral, null, null, 0, 0, false);
        }

        public List<Ecriture> EcrituresCompteWithAnalytiques(string compteGeneral)
        {
            return GetEcrituresByCompteGeneral(compteGeneral, null, null, 0, 0, true);
        }

        /// <summary>
        /// Same flow as GetEcrituresByCompteGeneral, keyed by journal code instead of account. The
        /// two wrappers below again differ only in the analytic flag.
        /// </summary>
        public List<Ecriture> GetEcrituresByJournal(string codeJournal, Periode periode = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0, bool includeEcrituresAnalytiques = false)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(codeJournal))
                {
                    ExceptionHelper.Instance.ThrowArgumentException("codeJournal");
                }
                var manager = ManagerHelper.Instance.SageManager;
                return EcritureMapper.Instance.Map(manager.Maestria.EcritureManager.GetEcrituresByJournal(codeJournal, DossierMapper.Instance.Map(periode), CommonMapper.Instance.Map(orders), pageNumber, rowsPerPage, includeEcrituresAnalytiques).ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public List<Ecriture> EcrituresJournal(string codeJournal)
        {
            return GetEcrituresByJournal(codeJournal, null, null, 0, 0, false);
        }

        public List<Ecriture> EcrituresJournalWithAnalytiques(string codeJournal)
        {
            return GetEcrituresByJournal(codeJournal, null, null, 0, 0, true);
        }

        /// <summary>
        /// Unlike the account and journal queries, this one has no flag for analytic lines, so
        /// EcrituresTiers is its only shortcut.
        /// </summary>
        public List<Ecriture> GetEcrituresByTiers(string numeroTiers, Periode periode = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(numeroTiers))
                {
                    ExceptionHelper.Instance.ThrowArgumentException("numeroTiers");
                }
                var manager = ManagerHelper.Instance.SageManager;
                return EcritureMapper.Instance.Map(manager.Maestria.EcritureManager.GetEcrituresByTiers(numeroTiers, DossierMapper.Instance.Map(periode), CommonMapper.Instance.Map(orders), pageNumber, rowsPerPage).ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public List<Ecriture> EcrituresTiers(string numeroTiers)
        {
            return GetEcrituresByTiers(numeroTiers, null, null, 0, 0);
        }

        /// <summary>
        /// No argument is validated here. A null criteria is passed through CommonMapper, and any
        /// filtering depends on what the manager does with the mapped value.
        /// </summary>
        public List<Ecriture> GetListEcritures(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0, bool includeEcrituresAnalytiques = false)
        {
            try
            {
                var manager = ManagerHelper.Instance.SageManager;
                return EcritureMapper.Instance.Map(manager.Maestria.EcritureManager.GetListEcritures(CommonMapper.Instance.Map(criteria), CommonMapper.Instance.Map(orders), pageNumber, rowsPerPage, includeEcrituresAnalytiques).ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public List<Ecriture> Ecritures()
        {
            return GetListEcritures(null, null, 0, 0, false);
        }

        public List<Ecriture> EcrituresWithAnalytiques()
        {
            return GetListEcritures(null, null, 0, 0, true);
        }

        /// <summary>
        /// Lists the analytic lines of one entry through the single-int overload of the manager's
        /// GetListAnalytique. The section and plan variants below select other overloads of the
        /// same name.
        /// </summary>
        public List<EcritureAnalytique> GetListAnalytique(int idEcriture)
        {
            try
            {
                var manager = ManagerHelper.Instance.SageManager;
                return EcritureMapper.Instance.Map(manager.Maestria.EcritureManager.GetListAnalytique(idEcriture).ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Parses the id from text: "42" gives 42. On "abc", TryParse fails and the
        /// invalid-argument error is raised inside the try, so it goes through ThrowFaultException
        /// like any other error. GetListAnalytique has its own catch, so its errors pass through
        /// ThrowFaultException a second time here.
        /// </summary>
        public List<EcritureAnalytique> EcritureAnalytiques(string idEcriture)
        {
            try
            {
                int id = 0;
                if (!int.TryParse(idEcriture, out id))
                {
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string>() { "idEcriture" });
                }
                return GetListAnalytique(id);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Here the int is a plan id and the string a section, which picks the manager overload
        /// that lists analytic lines by plan and section rather than by entry. Only the section is
        /// checked.
        /// </summary>
        public List<EcritureAnalytique> GetListAnalytiqueBySection(int idPlanAnalytique, string section)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(section))
                {
                    ExceptionHelper.Instance.ThrowArgumentException("section");
                }
                var manager = ManagerHelper.Instance.SageManager;
                return EcritureMapper.Instance.Map(manager.Maestria.EcritureManager.GetListAnalytique(idPlanAnalytique, section).ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Text entry point for GetListAnalytiqueBySection. Only the plan id is parsed here; the
        /// section is validated by the typed method.
        /// </summary>
        public List<EcritureAnalytique> EcritureAnalytiquesSection(string idPlanAnalytique, string section)
        {
            try
            {
                int idPlan = 0;
                if (!int.TryParse(idPlanAnalytique, out idPlan))
                {
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string>() { "idPlanAnalytique" });
                }
                return GetListAnalytiqueBySection(idPlan, section);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Two ints select a third overload: the lines of one entry restricted to one analytic
        /// plan. Neither id is checked here.
        /// </summary>
        public List<EcritureAnalytique> GetListAnalytiqueByPlan(int idEcriture, int idPlanAnalytique)
        {
            try
            {
                var manager = ManagerHelper.Instance.SageManager;
                return EcritureMapper.Instance.Map(manager.Maestria.EcritureManager.GetListAnalytique(idEcriture, idPlanAnalytique).ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public List<EcritureAnalytique> EcritureAnalytiquesPlan(string idEcriture, string idPlanAnalytique)
        {
            try
            {
                int id = 0;
                int idPlan = 0;

                // The || stops at the first failed parse, so with idEcriture "x" the plan id is
                // never parsed. The error names both parameters whichever one failed.
                if (!int.TryParse(idEcriture, out id) || !int.TryParse(idPlanAnalytique, out idPlan))
                {
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string>() { "idEcriture", "idPlanAnalytique" });
                }
                return GetListAnalytiqueByPlan(id, idPlan);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the manager's string as is. Only the journal code is checked; the date is passed
        /// through unchanged.
        /// </summary>
        public string GetLastPiece(string codeJournal, DateTime date)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(codeJournal))
                {
                    ExceptionHelper.Instance.ThrowArgumentException("codeJournal");
                }
                return ManagerHelper.Instance.SageManager.Maestria.EcritureManager.GetLastPiece(codeJournal, date);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public string LastPiece(string codeJournal, string date)
        {
            try
            {
                DateTime d = DateTime.Now;
                // DateTime.TryParse reads the text with the current culture's formats, so the same
                // string can give different dates on servers with different culture settings.
                if (!DateTime.TryParse(date, out d))
                {
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string>() { "date" });
                }
                return GetLastPiece(codeJournal, d);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// includeEcrituresAnalytiques asks the manager to load the entry's analytic lines too.
        /// EcrituresById and EcrituresWithAnalytiquesById are text wrappers that differ only in
        /// this flag.
        /// </summary>
        public Ecriture GetEcriture(int id, bool includeEcrituresAnalytiques = false)
        {
            try
            {
                var manager = ManagerHelper.Instance.SageManager;
                return EcritureMapper.Instance.Map(manager.Maestria.EcritureManager.GetEcriture(id, includeEcrituresAnalytiques));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public Ecriture EcrituresById(string id)
        {
            try
            {
                int i = 0;
                if (!int.TryParse(id, out i))
                {
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string>() { "id" });
                }
                return GetEcriture(i);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public Ecriture EcrituresWithAnalytiquesById(string id)
        {
            try
            {
                int i = 0;
                if (!int.TryParse(id, out i))
                {
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string>() { "id" });
                }
                return GetEcriture(i, true);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Returns true once the manager call completes. Any failure leaves through the catch
        /// instead of returning, so callers never receive false.
        /// </summary>
        public bool InsertAnalytiques(List<EcritureAnalytique> list, Guid? guidCreateur = null)
        {
            try
            {
                if (list == null)
                {
                    ExceptionHelper.Instance.ThrowArgumentException("list");
                }
                ManagerHelper.Instance.SageManager.Maestria.EcritureManager.InsertAnalytiques(EcritureMapper.Instance.Map(list), guidCreateur);
                return true;
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public List<Ecriture> InsertEcritures(List<Ecriture> list, Guid? guidCreateur = null)
        {
            try
            {
                if (list == null)
                {
                    ExceptionHelper.Instance.ThrowArgumentException("list");
                }
                var manager = ManagerHelper.Instance.SageManager;
                // The mapped list is kept because the ids read back below come from these objects
                // after the manager has inserted them, not from the caller's list.
                var listEcr = EcritureMapper.Instance.Map(list);
                manager.Maestria.EcritureManager.InsertEcritures(listEcr, guidCreateur);

                List<Veldevo.SageFramework.DataModel.Ecriture> res = new List<Veldevo.SageFramework.DataModel.Ecriture>();
                // Makes one GetEcriture call per inserted entry, always with analytic lines, so
                // three entries cost three reads after the insert. The result keeps the input
                // order, and an empty list gives an empty result.
                foreach (var ecr in listEcr)
                {
                    res.Add(manager.Maestria.EcritureManager.GetEcriture(ecr.Id, true));
                }
                return EcritureMapper.Instance.Map(res);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public List<List<Ecriture>> InsertPieces(List<List<Ecriture>> piecelist, Guid? guidCreateur = null)
        {
            try
            {
                if (piecelist == null)
                {
                    ExceptionHelper.Instance.ThrowArgumentException("piecelist");
                }
                var manager = ManagerHelper.Instance.SageManager;
                var listPiece = EcritureMapper.Instance.Map(piecelist);
                manager.Maestria.EcritureManager.InsertPieces(listPiece, guidCreateur);

                List<List<Veldevo.SageFramework.DataModel.Ecriture>> res = new List<List<Veldevo.SageFramework.DataModel.Ecriture>>();
                foreach (var piece in listPiece)
                {
                    // Each inner list is added to the result before it is filled, so the output
                    // holds one inner list per piece in input order, even for an empty piece. For
                    // pieces of 2 and 3 entries, the result is two lists built from 2 and 3 reads.
                    List<Veldevo.SageFramework.DataModel.Ecriture> storedPiece = new List<Veldevo.SageFramework.DataModel.Ecriture>();
                    res.Add(storedPiece);
                    foreach (var ecr in piece)
                    {
                        storedPiece.Add(manager.Maestria.EcritureManager.GetEcriture(ecr.Id, true));
                    }
                }
                return EcritureMapper.Instance.Map(res);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public List<Ecriture> InsertPiece(Ecriture ecriture, bool useSageProcess = true, Guid? guidCreateur = null)
        {
            try
            {
                if (ecriture == null)
                {
                    ExceptionHelper.Instance.ThrowArgumentException("ecriture");
                }
                var manager = ManagerHelper.Instance.SageManager;
                var pieceEcr = EcritureMapper.Instance.Map(ecriture);
                // The manager takes guidCreateur before useSageProcess, the reverse of this
                // method's order. It returns a sequence of entries for the single one given, and
                // these are mapped back as a list.
                return EcritureMapper.Instance.Map(manager.Maestria.EcritureManager.InsertPiece(pieceEcr, guidCreateur, useSageProcess).ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Hands the whole list to the manager in one call. Like InsertAnalytiques, it returns true
        /// or throws.
        /// </summary>
        public bool LettrerEcritures(List<Ecriture> list)
        {
            try
            {
                if (list == null)
                {
                    ExceptionHelper.Instance.ThrowArgumentException("list");
                }
                ManagerHelper.Instance.SageManager.Maestria.EcritureManager.LettrerEcritures(EcritureMapper.Instance.Map(list));
                return true;
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// No id check here, so 0 or a negative id goes straight to the manager.
        /// DeleteAnalytiqueByPlan uses the two-argument overload to limit the delete to one plan.
        /// </summary>
        public bool DeleteAnalytique(int idEcriture)
        {
            try
            {
                ManagerHelper.Instance.SageManager.Maestria.EcritureManager.DeleteAnalytique(idEcriture);
                return true;
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public bool DeleteAnalytiqueByPlan(int idEcriture, int idPlanAnalytique)
        {
            try
            {
                ManagerHelper.Instance.SageManager.Maestria.EcritureManager.DeleteAnalytique(idEcriture, idPlanAnalytique);
                return true;
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public bool UpdateInfosLibres(int idEcriture, List<InfoLibre> infoLibresList)
        {
            try
            {
                // Only 0 is rejected as an id; negative values pass. One error names both
                // parameters whichever condition failed.
                if (idEcriture == 0 || infoLibresList == null)
                {
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string>() { "idEcriture", "infoLibresList" });
                }
                ManagerHelper.Instance.SageManager.Maestria.EcritureManager.UpdateInfosLibres(idEcriture, InfoLibreMapper.Instance.Map(infoLibresList));
                return true;
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }
    }
}
