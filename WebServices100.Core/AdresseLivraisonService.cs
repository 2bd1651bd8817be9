/*
 * Exposes delivery-address operations keyed by a tiers number. Methods check their key string,
 * fetch the Sage manager from ManagerHelper, convert data contracts with LivraisonMapper or
 * CommonMapper, call AdresseLivraisonManager and map the result back. AdresseLivraisonById,
 * AdresseLivraisons and AdresseLivraisonList only parse or fill defaults, then call the full
 * methods of this class. Failures inside the try blocks, argument checks included, go to
 * ExceptionHelper.ThrowFaultException. A bare throw follows, so the original exception is rethrown
 * if that helper returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using WebServices100.Core.Helpers;
using WebServices100.Core.Mappers;
using WebServices100.ServiceContracts.ServiceContract;

namespace WebServices100.Core
{
    /// <summary>
    /// Has no fields; each call reads the shared manager anew, so instances carry no state between
    /// requests.
    /// </summary>
    public class AdresseLivraisonService : IAdresseLivraisonService
    {
        #region ----- Methodes -----

        /// <summary>
        /// Retourne une adresse par son identifiant
        /// </summary>
        public Model.DataContract.AdresseLivraison GetAdresseLivraison(string numeroTiers, int idAdresse)
        {
            try
            {
                // A null, empty or whitespace-only tiers number is rejected; idAdresse itself is
                // not checked.
                if (String.IsNullOrWhiteSpace(numeroTiers))
                {
                    ExceptionHelper.Instance.ThrowArgumentException("numeroTiers");
                }
                Veldevo.SageFramework.Common.ISageManager sageManager = ManagerHelper.Instance.SageManager;

                return LivraisonMapper.Instance.Map(sageManager.Gecomaes.AdresseLivraisonManager.GetAdresseLivraison(numeroTiers, idAdresse));
            }
            catch (Exception ex)
            {
                // Transfert de stack d'exception
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Retourne une adresse de livraison par son identifiant (POST)
        /// </summary>
        public Model.DataContract.AdresseLivraison AdresseLivraisonById(string ctnum, string id)
        {
            try
            {

                int idAdresse = 0;
                // int.TryParse leaves idAdresse at 0 when id is not an integer, and the error then
                // reports the argument as "currentId".
                if (!int.TryParse(id, out idAdresse))
                {
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string>() { "currentId" });

                }
                // ctnum becomes numeroTiers, and a blank ctnum is rejected inside
                // GetAdresseLivraison. That method's catch runs before this one's.
                return GetAdresseLivraison(ctnum, idAdresse );
            }
            catch (Exception ex)
            {
                // Transfert de stack d'exception
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Retourne la liste des adresses correspondant à certains critères
        /// </summary>
        public List<Model.DataContract.AdresseLivraison> GetList(
            Model.DataContract.Criteria criteria = null,
            List<Model.DataContract.Order> orders = null,
            int pageNumber = 0,
            int rowsPerPage = 0)
        {
            try
            {
                Veldevo.SageFramework.Common.ISageManager sageManager = ManagerHelper.Instance.SageManager;

                // The manager's result is turned into a List before mapping, so the mapper
                // receives a concrete list.
                return LivraisonMapper.Instance.Map(sageManager.Gecomaes.AdresseLivraisonManager.GetList(CommonMapper.Instance.Map(criteria), CommonMapper.Instance.Map(orders), pageNumber, rowsPerPage).ToList());
            }
            catch (Exception ex)
            {
                // Transfert de stack d'exception
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Retourne la liste des adresses d'un tiers trié selon l'identifiant
        /// </summary>
        public List<Model.DataContract.AdresseLivraison> GetListByTiers(string numeroTiers, List<Model.DataContract.Order> orders = null)
        {
            try
            {
                if (String.IsNullOrWhiteSpace(numeroTiers))
                {
                    // The argument is reported as numeroTiers; orders may be null.
                    ExceptionHelper.Instance.ThrowArgumentException("numeroTiers");
                }
                Veldevo.SageFramework.Common.ISageManager sageManager = ManagerHelper.Instance.SageManager;

                // Orders are converted by CommonMapper, and the manager's result is materialised
                // with ToList before mapping back.
                return LivraisonMapper.Instance.Map(sageManager.Gecomaes.AdresseLivraisonManager.GetListByTiers(numeroTiers, CommonMapper.Instance.Map(orders)).ToList());
            }
            catch (Exception ex)
            {
                // Transfert de stack d'exception
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Has no try/catch of its own, so errors, including a blank ctnum, come from
        /// GetListByTiers, called with orders left null.
        /// </summary>
        public List<Model.DataContract.AdresseLivraison> AdresseLivraisons(string ctnum)
        {
            return GetListByTiers(ctnum);
        }

        /// <summary>
        /// Retourne le nombre d'adresses correspondant à des critères
        /// </summary>
        public int GetCount(Model.DataContract.Criteria criteria = null)
        {
            try
            {

                // A null criteria is still passed through CommonMapper, and the manager's count is
                // returned unchanged.
                return ManagerHelper.Instance.SageManager.Gecomaes.AdresseLivraisonManager.GetCount(CommonMapper.Instance.Map(criteria));
            }
            catch (Exception ex)
            {
                // Transfert de stack d'exception
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Ajoute une nouvelle adresse
        /// </summary>
        public Model.DataContract.AdresseLivraison Insert(Model.DataContract.AdresseLivraison adresse, System.Nullable<Guid> guidCreateur = null)
        {
            try
            {
                if (adresse == null)
                {
                    ExceptionHelper.Instance.ThrowArgumentException(nameof(adresse));
                }
                Veldevo.SageFramework.Common.ISageManager sageManager = ManagerHelper.Instance.SageManager;

                Veldevo.SageFramework.DataModel.AdresseLivraison livraison = LivraisonMapper.Instance.Map(adresse);
                // The manager's returned object replaces the local mapped one, so the caller
                // receives the manager's version rather than its own input.
                livraison = sageManager.Gecomaes.AdresseLivraisonManager.Insert(livraison, guidCreateur);

                return LivraisonMapper.Instance.Map(livraison);
            }
            catch (Exception ex)
            {
                // Transfert de stack d'exception
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Met à jour une adresse existante
        /// </summary>
        public Model.DataContract.AdresseLivraison Update(Model.DataContract.AdresseLivraison adresse)
        {
            try
            {
                if (adresse == null)
                {
                    ExceptionHelper.Instance.ThrowArgumentException(nameof(adresse));
                }

                Veldevo.SageFramework.Common.ISageManager sageManager = ManagerHelper.Instance.SageManager;
                // Only a null adresse is checked here; numeroTiers is not tested for blanks in
                // this method.
                Veldevo.SageFramework.DataModel.AdresseLivraison livraison = LivraisonMapper.Instance.Map(adresse);

                sageManager.Gecomaes.AdresseLivraisonManager.Update(livraison);

                // Update's own result is not used. The address is read back by the mapped
                // NumeroTiers and Id, so the caller gets the stored state after the update.
                return LivraisonMapper.Instance.Map(sageManager.Gecomaes.AdresseLivraisonManager.GetAdresseLivraison(livraison.NumeroTiers, livraison.Id));
            }
            catch (Exception ex)
            {
                // Transfert de stack d'exception
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Supprime une adresse
        /// </summary>
        public bool Delete(string numeroTiers, int idAdresse)
        {
            try
            {
                if (String.IsNullOrWhiteSpace(numeroTiers))
                {
                    ExceptionHelper.Instance.ThrowArgumentException("numeroTiers");
                }
                ManagerHelper.Instance.SageManager.Gecomaes.AdresseLivraisonManager.Delete(numeroTiers, idAdresse);

                // true is returned whenever Delete does not throw. A failure surfaces as an
                // exception through the catch, never as false.
                return true;
            }
            catch (Exception ex)
            {
                // Transfert de stack d'exception
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Retourne la liste de toutes les adresses
        /// </summary>
        public List<Model.DataContract.AdresseLivraison> AdresseLivraisonList(int pageNumber = 0, int rowsPerPage = 0)
        {
            // Passes no criteria or orders to GetList and forwards the paging values; it has no
            // try/catch of its own.
            return GetList(null, null, pageNumber, rowsPerPage);
        }

        /// <summary>
        /// Vérifie si un intitulé d'adresse est déjà présente en base
        /// </summary>
        public Model.DataContract.AdresseLivraison CheckAdresseLivraison(string numeroTiers, string intitule)
        {
            try
            {
                // Only numeroTiers is checked; intitule is forwarded even if null or blank.
                if(String.IsNullOrWhiteSpace(numeroTiers))
                {
                    ExceptionHelper.Instance.ThrowArgumentException(nameof(numeroTiers));
                }
                Veldevo.SageFramework.Common.ISageManager sageManager = ManagerHelper.Instance.SageManager;

                // The manager's result for this tiers and label is mapped back and returned as it
                // comes.
                return LivraisonMapper.Instance.Map(sageManager.Gecomaes.AdresseLivraisonManager.CheckAdresseLivraison(numeroTiers, intitule));
            }
            catch (Exception ex)
            {
                // Transfert de stack d'exception
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        #endregion
    }
}
