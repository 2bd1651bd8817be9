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
    /// Service exposing bank accounts; every method turns any failure into a service fault through
    /// ExceptionHelper before it reaches the caller.
    /// </summary>
    public class CompteBancaireService : ICompteBancaireService
    {
        /// <summary>
        /// Retourne la liste des comptes bancaires d'une banque.
        /// </summary>
        /// <param name="idBanque">L'identifiant de la banque.</param>
        /// <returns></returns>
        public List<CompteBancaire> ComptesBancaireByBanque(string idBanque)
        {
            try
            {
                int id = 0;

                // The bank id arrives as text, so a value that does not parse is rejected as an
                // invalid argument here, before any lookup.
                if (!int.TryParse(idBanque, out id))
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string>() { "idBanque" });

                // A text id of "0" parses, then GetListByBanque rejects it as zero.
                return GetListByBanque(id);
            }
            catch (Exception ex)
            {
                // ThrowFaultException is expected to throw; the rethrow below only keeps the
                // compiler satisfied that every path ends.
                ExceptionHelper.Instance.ThrowFaultException(ex);

                throw;
            }
        }

        /// <summary>
        /// Retourne la liste des comptes bancaires.
        /// </summary>
        /// <returns></returns>
        public List<CompteBancaire> ComptesBancaire(int pageNumber = 0, int rowsPerPage = 0)
        {
            // Zero for both paging values is simply passed on to the manager, like the other
            // parameters.
            return this.GetList(null, null, pageNumber, rowsPerPage);
        }

        /// <summary>
        /// Delete a CompteBancaire.
        /// </summary>
        /// <param name="idCompteBancaire">L'identifiant.</param>
        /// <param name="guidUtilisateur">The unique identifier.</param>
        /// <returns></returns>
        public bool Delete(int idCompteBancaire, Guid? guidUtilisateur = null)
        {
            try
            {
                // Zero is treated as "no id" and rejected; negative ids are passed through to the
                // manager.
                if (idCompteBancaire == 0)
                    ExceptionHelper.Instance.ThrowArgumentException("idCompteBancaire");

                // The delete either succeeds or throws, so true is the only value this method ever
                // returns.
                ManagerHelper.Instance.SageManager.Maestria.CompteBancaireManager.Delete(idCompteBancaire, guidUtilisateur);

                return true;
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);

                throw;
            }
        }

        /// <summary>
        /// Retourne la liste des comptes bancaires.
        /// </summary>
        /// <param name="criteria">Les criteres de recherche.</param>
        /// <param name="orders">La definition des tris.</param>
        /// <param name="pageNumber">Le numero de page en cours puis spécifié.</param>
        /// <param name="rowsPerPage">Le nombre d'element par page.</param>
        /// <returns></returns>
        public List<CompteBancaire> GetList(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;
                // Criteria and orders are mapped even when null, so the mapper receives null
                // whenever the caller sends none.
                return CompteBancaireMapper.Instance.Map(sageManager.Maestria.CompteBancaireManager.GetList(CommonMapper.Instance.Map(criteria), CommonMapper.Instance.Map(orders), pageNumber, rowsPerPage).ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);

                throw;
            }
        }

        /// <summary>
        /// Retourne la liste des comptes bancaires d'une banque.
        /// </summary>
        /// <param name="idBanque">L'identifiant de la banque.</param>
        /// <returns></returns>
        public List<CompteBancaire> GetListByBanque(int idBanque)
        {
            try
            {
                // Zero is rejected here too, so a text id of "0" coming through
                // ComptesBancaireByBanque fails at this point.
                if (idBanque == 0)
                    ExceptionHelper.Instance.ThrowArgumentException("idBanque");

                var sageManager = ManagerHelper.Instance.SageManager;
                return CompteBancaireMapper.Instance.Map(sageManager.Maestria.CompteBancaireManager.GetListByBanque(idBanque).ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);

                throw;
            }
        }

        /// <summary>
        /// Retourne le compte bancaire correspondant à l'identifiant transmis.
        /// </summary>
        /// <param name="idCompteBancaire">L'identifiant du compte bancaire.</param>
        /// <returns></returns>
        public CompteBancaire GetById(int idCompteBancaire)
        {
            try
            {
                // Zero is the only id value refused before the lookup.
                if (idCompteBancaire == 0)
                    ExceptionHelper.Instance.ThrowArgumentException("idCompteBancaire");

                var sageManager = ManagerHelper.Instance.SageManager;
                return CompteBancaireMapper.Instance.Map(sageManager.Maestria.CompteBancaireManager.GetById(idCompteBancaire));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);

                throw;
            }
        }

        /// <summary>
        /// Retourne le compte bancaire correspondant à l'abrege transmis.
        /// </summary>
        /// <param name="abrege">L'abrégé du compte bancaire.</param>
        /// <returns></returns>
        public CompteBancaire GetByAbrege(string abrege)
        {
            try
            {
                // Null, empty and whitespace-only abbreviations are all rejected before any
                // lookup.
                if (string.IsNullOrWhiteSpace(abrege))
                    ExceptionHelper.Instance.ThrowArgumentException("abrege");

                var sageManager = ManagerHelper.Instance.SageManager;
                return CompteBancaireMapper.Instance.Map(sageManager.Maestria.CompteBancaireManager.GetByAbrege(abrege));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);

                throw;
            }
        }

        /// <summary>
        /// Insère un compte bancaire.
        /// </summary>
        /// <param name="compteBancaire">Le compte bancaire à insérer.</param>
        /// <param name="guidCreateur">The unique identifier.</param>
        /// <returns></returns>
        public CompteBancaire Insert(CompteBancaire compteBancaire, Guid? guidCreateur = null)
        {
            try
            {
                if (compteBancaire == null)
                    ExceptionHelper.Instance.ThrowArgumentException("compteBancaire");

                var sageManager = ManagerHelper.Instance.SageManager;

                // The caller's contract object is mapped to the Sage model; the Id read after the
                // insert comes from this mapped object, not from the caller's copy.
                var compteBancaireSage = CompteBancaireMapper.Instance.Map(compteBancaire);

                // Insert is expected to set the new Id on the mapped object, which the reload
                // below depends on.
                sageManager.Maestria.CompteBancaireManager.Insert(compteBancaireSage, guidCreateur);

                // The account is read back by id, so the caller receives the stored record rather
                // than an echo of the input.
                return CompteBancaireMapper.Instance.Map(sageManager.Maestria.CompteBancaireManager.GetById(compteBancaireSage.Id));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);

                throw;
            }
        }

        /// <summary>
        /// Met à jour un compte bancaire.
        /// </summary>
        /// <param name="compteBancaire">Le compte bancaire à mettre à jour.</param>
        /// <param name="guidUtilisateur">The unique identifier.</param>
        /// <returns></returns>
        public CompteBancaire Update(CompteBancaire compteBancaire, Guid? guidUtilisateur)
        {
            try
            {
                if (compteBancaire == null)
                    ExceptionHelper.Instance.ThrowArgumentException("compteBancaire");

                var sageManager = ManagerHelper.Instance.SageManager;

                // Update is keyed on the Id carried inside the mapped object; this method does not
                // check that Id.
                var compteBancaireSage = CompteBancaireMapper.Instance.Map(compteBancaire);

                sageManager.Maestria.CompteBancaireManager.Update(compteBancaireSage, guidUtilisateur);

                // The record is read back after the update, so the returned object holds the
                // stored values.
                return CompteBancaireMapper.Instance.Map(sageManager.Maestria.CompteBancaireManager.GetById(compteBancaireSage.Id));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);

                throw;
            }
        }
    }
}
