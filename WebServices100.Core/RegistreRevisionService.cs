using System;
using System.Collections.Generic;
using Veldevo.SageFramework.Common;
using WebServices100.Core.Helpers;
using WebServices100.Core.Mappers;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;

namespace WebServices100.Core
{
    /// <summary>
    /// Exposes revision-register lines through the service contract. Every member except
    /// RegistreRevision sends failures through ExceptionHelper.ThrowFaultException.
    /// </summary>
    public class RegistreRevisionService : IRegistreRevisionService
    {
        /// <summary>
        /// Supprimer une ligne du registre de révision
        /// </summary>
        /// <param name="idEcriture">Id de l'écriture</param>
        /// <returns>renvoie true si succés</returns>
        public bool Delete(int idEcriture)
        {
            try
            {
                // Ids of zero or below are rejected before the manager is called. The resulting
                // exception also goes through the catch below.
                if (idEcriture < 1)
                {
                    ExceptionHelper.Instance.ThrowArgumentException("idEcriture");
                }

                ManagerHelper.Instance.SageManager.Maestria.RegistreRevisionManager.Delete(idEcriture);
                return true;
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                // The bare throw rethrows the original exception if the helper returns without
                // throwing. It also makes every path end in a return or a throw.
                throw;
            }
        }

        /// <summary>
        /// Récupérer la liste des lignes du registre de révision
        /// </summary>
        /// <param name="criteria">critéres de recherche</param>
        /// <param name="orders">Tri</param>
        /// <param name="pageNumber">Index de la page</param>
        /// <param name="rowsPerPage">Nombre de ligne à  retourner, 0 retourne toute la liste</param>
        /// <returns></returns>
        public List<WebServices100.Model.DataContract.RegistreRevision> GetList(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            try
            {
                var manager = ManagerHelper.Instance.SageManager;
                // A null criteria maps to null and null orders map to an empty list. rowsPerPage 0
                // returns the whole list.
                var list = manager.Maestria.RegistreRevisionManager.GetList(CommonMapper.Instance.Map(criteria), CommonMapper.Instance.Map(orders), pageNumber, rowsPerPage);
                return RegistreRevisionMapper.Instance.Map(list);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Ajouter une ligne dans le registre de révision
        /// </summary>
        /// <param name="registreRevision">une ligne du registre de révision</param>
        /// <param name="guidCreateur">Guid du collaborateur</param>
        /// <returns>renvoi la ligne ajoutée</returns>
        public WebServices100.Model.DataContract.RegistreRevision Insert(WebServices100.Model.DataContract.RegistreRevision registreRevision, Guid? guidCreateur = null)
        {
            try
            {
                if (registreRevision == null)
                {
                    ExceptionHelper.Instance.ThrowArgumentException("registreRevision");
                }

                var manager = ManagerHelper.Instance.SageManager;
                var proRegistreRevision = RegistreRevisionMapper.Instance.Map(registreRevision);
                manager.Maestria.RegistreRevisionManager.Insert(proRegistreRevision, guidCreateur);
                // The line is read back by the Id of the mapped object, so that Id must be set
                // once Insert returns. The caller gets the stored line, not its own input object.
                return RegistreRevisionMapper.Instance.Map(manager.Maestria.RegistreRevisionManager.RegistreRevision(proRegistreRevision.Id.ToString()));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Récupérer un RegistreRevision par son code ou son Id
        /// </summary>
        /// <param name="idEcriture">Id ou code</param>
        /// <returns>Retourne un RegistreRevision</returns>
        public WebServices100.Model.DataContract.RegistreRevision RegistreRevision(string idEcriture)
        {
            // There is no try/catch here, so manager exceptions reach the caller without passing
            // through ExceptionHelper.
            var manager = ManagerHelper.Instance.SageManager;
            return RegistreRevisionMapper.Instance.Map(manager.Maestria.RegistreRevisionManager.RegistreRevision(idEcriture));
        }
    }
}
