using System;
using System.Collections.Generic;
using System.Linq;
using WebServices100.Core.Helpers;
using WebServices100.Core.Mappers;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;

namespace WebServices100.Core
{
    /// <summary>
    /// Service for general ledger accounts, identified by account number rather than by a numeric
    /// id.
    /// </summary>
    public class CompteGeneralService : ICompteGeneralService
    {
        /// <summary>
        /// Retourne le compte général correspondant au numéro transmis.
        /// </summary>
        /// <param name="compte">Le numéro de compte.</param>
        /// <returns></returns>
        public CompteGeneral GetCompteGeneral(string compte)
        {
            try
            {
                // Null, empty and whitespace-only account numbers are rejected.
                if (string.IsNullOrWhiteSpace(compte))
                    ExceptionHelper.Instance.ThrowArgumentException("compte");

                var sageManager = ManagerHelper.Instance.SageManager;
                return CompteGeneralMapper.Instance.Map(sageManager.Maestria.CompteGeneralManager.GetCompteGeneral(compte));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);

                throw;
            }
        }

        /// <summary>
        /// Retourne un compte général correspondant au numéro de compte transmis.
        /// </summary>
        /// <param name="compte">Le numéro de compte.</param>
        /// <returns></returns>
        public CompteGeneral CompteGenerauxCompte(string compte)
        {
            // Alias of GetCompteGeneral, so the same operation is exposed under a second name.
            return this.GetCompteGeneral(compte);
        }

        /// <summary>
        /// Retourne la liste des comptes généraux.
        /// </summary>
        /// <param name="criteria">Les criteres de recherche.</param>
        /// <param name="orders">La definition des tris.</param>
        /// <param name="pageNumber">Le numero de page en cours puis spécifié.</param>
        /// <param name="rowsPerPage">Le nombre d'element par page.</param>
        /// <returns></returns>
        public List<CompteGeneral> GetList(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;
                return CompteGeneralMapper.Instance.Map(sageManager.Maestria.CompteGeneralManager.GetList(CommonMapper.Instance.Map(criteria), CommonMapper.Instance.Map(orders), pageNumber, rowsPerPage).ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);

                throw;
            }
        }

        /// <summary>
        /// Retourne une liste de comptes généraux.
        /// </summary>
        /// <returns></returns>
        public List<CompteGeneral> CompteGeneraux(int pageNumber = 0, int rowsPerPage = 0)
        {
            // Alias of GetList with no criteria and no ordering.
            return this.GetList(null, null, pageNumber, rowsPerPage);
        }

        /// <summary>
        /// Insère un compte général.
        /// </summary>
        /// <param name="compte">Le compte à insérer.</param>
        /// <param name="useSageProcess">Si TRUE, utilise les procédures standard gérés dans Sage.</param>
        /// <param name="guidCreateur">The unique identifier.</param>
        /// <returns></returns>
        public CompteGeneral Insert(CompteGeneral compte, bool useSageProcess = true, Guid? guidCreateur = null)
        {
            try
            {
                if (compte == null)
                    ExceptionHelper.Instance.ThrowArgumentException("compte");

                var sageManager = ManagerHelper.Instance.SageManager;

                var compteSage = CompteGeneralMapper.Instance.Map(compte);

                sageManager.Maestria.CompteGeneralManager.Insert(compteSage, guidCreateur, useSageProcess);

                // The account is reloaded by the caller's NumeroCompte, so that number must match
                // the key the insert stores.
                return CompteGeneralMapper.Instance.Map(sageManager.Maestria.CompteGeneralManager.GetCompteGeneral(compte.NumeroCompte));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);

                throw;
            }
        }

        /// <summary>
        /// Met à jour les informations libres du compte général.
        /// </summary>
        /// <param name="numeroCompte">Numero du compte.</param>
        /// <param name="infoLibreList">Liste des informations libres à mettre à jour.</param>
        /// <returns></returns>
        public bool UpdateInfosLibres(string numeroCompte, List<InfoLibre> infoLibreList)
        {
            try
            {
                // Both arguments are reported together, even when only one of them is invalid; an
                // empty list passes this check.
                if (string.IsNullOrWhiteSpace(numeroCompte) || infoLibreList == null)
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string>() { "numeroCompte", "infoLibreList" });

                // The whole free field list is passed to the manager in a single call.
                ManagerHelper.Instance.SageManager.Maestria.CompteGeneralManager.UpdateInfosLibres(numeroCompte, InfoLibreMapper.Instance.Map(infoLibreList));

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
