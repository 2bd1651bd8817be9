/*
 * Reads and writes analytic accounts through the Maestria CompteAnalytiqueManager, with
 * CompteAnalytiqueMapper converting between the contract and manager types. An account is
 * identified by a pair: a short plan id and an account code. The write paths take that pair from
 * the mapped object's IdPlanAnalytique and Section to reload the stored row. CompteAnalytiquesPlan
 * parses a string plan id, and CompteAnalytiques defaults its filter; both forward to the typed
 * methods. All failures go through ExceptionHelper.ThrowFaultException and a rethrow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WebServices100.Core.Helpers;
using WebServices100.Core.Mappers;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;

namespace WebServices100.Core
{
    public class CompteAnalytiqueService : ICompteAnalytiqueService
    {
        #region GET

        public CompteAnalytique GetCompteAnalytique(short IdPlanAnalytique,string compte)
        {
            try
            {
                // Only the account code is checked; any plan id, including 0 or negative values,
                // is passed to the manager.
                if(string.IsNullOrWhiteSpace(compte))
                {
                    ExceptionHelper.Instance.ThrowArgumentException("compte");
                }

                var manager = ManagerHelper.Instance.SageManager;

                return CompteAnalytiqueMapper.Instance.Map(manager.Maestria.CompteAnalytiqueManager.GetCompteAnalytique(IdPlanAnalytique, compte));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public CompteAnalytique CompteAnalytiquesPlan(string IdPlanAnalytique,string compte)
        {
            try
            {
                
                // short.TryParse accepts -32768 to 32767 with an optional sign, so "12" yields 12
                // while "40000" or "abc" fail. On failure it leaves idAnalytique at 0.
                short idAnalytique = 0;
                if(!short.TryParse(IdPlanAnalytique,out idAnalytique))
                {
                    // The parameter name goes in as a list, unlike the single-name
                    // ThrowArgumentException calls elsewhere in this class.
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string>() { "IdPlanAnalytique" });
                }
                // A failure inside GetCompteAnalytique passes through ThrowFaultException in that
                // method's catch and then again in the catch below.
                return this.GetCompteAnalytique(idAnalytique, compte);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public List<CompteAnalytique> GetList(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            try
            {
                var manager = ManagerHelper.Instance.SageManager;

                return CompteAnalytiqueMapper.Instance.Map(manager.Maestria.CompteAnalytiqueManager.GetList(CommonMapper.Instance.Map(criteria), CommonMapper.Instance.Map(orders), pageNumber, rowsPerPage).ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Parameterless alias: no criteria and no ordering, with page values passed through, and
        /// no try of its own.
        /// </summary>
        public List<CompteAnalytique> CompteAnalytiques(int pageNumber = 0, int rowsPerPage = 0)
        {
            return this.GetList(null, null, pageNumber, rowsPerPage);
        }

        #endregion

        #region INSERT UPDATE
        public CompteAnalytique Insert(CompteAnalytique compteAnalytique, Guid? guidCreateur = null)
        {
            try
            {
                if(compteAnalytique==null)
                {
                    ExceptionHelper.Instance.ThrowArgumentException("compteAnalytique");
                }

                var manager = ManagerHelper.Instance.SageManager;

                var toInsert = CompteAnalytiqueMapper.Instance.Map(compteAnalytique);

                manager.Maestria.CompteAnalytiqueManager.Insert(toInsert, guidCreateur);

                // The reload uses the plan id and Section of the mapped object, so the key written
                // is the key read back.
                return CompteAnalytiqueMapper.Instance.Map(manager.Maestria.CompteAnalytiqueManager.GetCompteAnalytique(toInsert.IdPlanAnalytique,toInsert.Section));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public CompteAnalytique Update(CompteAnalytique compteAnalytique)
        {
            try
            {
                if (compteAnalytique == null)
                {
                    ExceptionHelper.Instance.ThrowArgumentException("compteAnalytique");
                }

                var manager = ManagerHelper.Instance.SageManager;

                var toUpdate = CompteAnalytiqueMapper.Instance.Map(compteAnalytique);

                manager.Maestria.CompteAnalytiqueManager.Update (toUpdate);

                // Reloads by the same plan and Section pair as Insert. Unlike Insert, the update
                // carries no user guid.
                return CompteAnalytiqueMapper.Instance.Map(manager.Maestria.CompteAnalytiqueManager.GetCompteAnalytique(toUpdate.IdPlanAnalytique, toUpdate.Section));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }
        #endregion

    }
}
