/*
 * Exposes subscription operations as a service. Most methods fetch the Sage manager from
 * ManagerHelper, convert incoming data contracts to the manager's types through AbonnementMapper
 * or CommonMapper, call the matching AbonnementManager method, and map the result back. Methods
 * that take the identifier or tiers type as a string parse it first, then call their typed
 * counterpart in this class. Every method runs its body in a try block whose catch hands the
 * exception to ExceptionHelper.ThrowFaultException. As a result, argument errors raised inside the
 * try take the same route as failures from the manager.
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
    /// Service pour la gestion des abonnements
    /// </summary>
    public class AbonnementService : IAbonnementService
    {
        #region ----- Methodes -----

        /// <summary>
        /// Retourne la liste de tous les abonnements
        /// </summary>
        public IList<Model.DataContract.Abonnement> AbonnementList(
            int pageNumber = 0,
            int rowsPerPage = 0
            )
        {
            try
            {
                // The manager is read from the ManagerHelper singleton on each call instead of
                // being kept in a field, so this class holds no state of its own between requests.
                Veldevo.SageFramework.Common.ISageManager sageManager = ManagerHelper.Instance.SageManager;

                // Criteria and orders are passed as null, so this is GetAbonnementList with no
                // filter or sort arguments. pageNumber and rowsPerPage, both 0 by default, are
                // forwarded unchanged.
                return AbonnementMapper.Instance.Map(sageManager.Gecomaes.AbonnementManager.GetAbonnementList(
                    null,
                    null,
                    pageNumber,
                    rowsPerPage));
            }
            catch (Exception ex)
            {
                // Transfert de stack d'exception
                ExceptionHelper.Instance.ThrowFaultException(ex);
                // A bare throw rethrows ex with its original stack trace if ThrowFaultException
                // returns. It also means no path leaves the catch without a value, which the
                // compiler requires for a non-void method.
                throw;
            }
        }

        /// <summary>
        /// Retourne un abonnement à partir de son Id
        /// </summary>
        public Model.DataContract.Abonnement GetAbonnementById(
            int idAbonnement
            )
        {
            try
            {
                Veldevo.SageFramework.Common.ISageManager sageManager = ManagerHelper.Instance.SageManager;

                // The id goes to the manager as given; no check for 0 is made here, unlike in
                // GetConditionReglementByIdAbonnement.
                return AbonnementMapper.Instance.Map(sageManager.Gecomaes.AbonnementManager.GetAbonnementById(idAbonnement));
            }
            catch (Exception ex)
            {
                // Transfert de stack d'exception
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Retourne la liste de tous les abonnements
        /// </summary>
        public IList<Model.DataContract.Abonnement> GetAbonnementList(
            Model.DataContract.Criteria criteria = null,
            List<Model.DataContract.Order> orders = null,
            int pageNumber = 0,
            int rowsPerPage = 0
            )
        {
            try
            {
                Veldevo.SageFramework.Common.ISageManager sageManager = ManagerHelper.Instance.SageManager;

                // Criteria and orders are converted by CommonMapper before reaching the manager.
                // With both left null, the call matches what AbonnementList sends.
                return AbonnementMapper.Instance.Map(sageManager.Gecomaes.AbonnementManager.GetAbonnementList(
                    CommonMapper.Instance.Map(criteria),
                    CommonMapper.Instance.Map(orders),
                    pageNumber,
                    rowsPerPage));
            }
            catch (Exception ex)
            {
                // Transfert de stack d'exception
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Retourne l'entête d'un abonnement à partir de son Id
        /// </summary>
        public Model.DataContract.AbonnementEntete GetEnteteByIdAbonnement(int idAbonnement)
        {
            try
            {
                Veldevo.SageFramework.Common.ISageManager sageManager = ManagerHelper.Instance.SageManager;

                // This is the typed form that EnteteAbonnementByIdAbonnement calls once its string
                // argument is parsed.
                return AbonnementMapper.Instance.Map(sageManager.Gecomaes.AbonnementManager.GetEnteteByIdAbonnement(idAbonnement));
            }
            catch (Exception ex)
            {
                // Transfert de stack d'exception
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Retourne l'entête d'un abonnement à partir de son Id (POST)
        /// </summary>
        public Model.DataContract.AbonnementEntete EnteteAbonnementByIdAbonnement(string idAbonnement)
        {
            try
            {

                // Starts at 0, and int.TryParse also leaves it at 0 when the text is null, empty
                // or not an integer. For "42" it becomes 42.
                int idAbo = 0;
                if (!int.TryParse(idAbonnement, out idAbo))
                {
                    // The argument is reported as idAbonnement. Because this runs inside the try,
                    // whatever the helper throws lands in the catch below and goes through
                    // ThrowFaultException.
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string>() { "idAbonnement" });

                }
                // GetEnteteByIdAbonnement has its own try/catch, so a failure there passes through
                // that catch first and then through this one.
                return GetEnteteByIdAbonnement(idAbo);
            }
            catch (Exception ex)
            {
                // Transfert de stack d'exception
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Retourne l'historique d'un abonnement à partir de  l'Id abonnement
        /// </summary>
        public IList<Model.DataContract.AbonnementPeriode> GetHistoriqueByIdAbonnement(int idAbonnement)
        {
            try
            {
                Veldevo.SageFramework.Common.ISageManager sageManager = ManagerHelper.Instance.SageManager;

                // The manager's period list is mapped back as a whole; the id is not checked here.
                return AbonnementMapper.Instance.Map(sageManager.Gecomaes.AbonnementManager.GetHistoriqueByIdAbonnement(idAbonnement));
            }
            catch (Exception ex)
            {
                // Transfert de stack d'exception
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Retourne l'historique d'un abonnement à partir de  l'Id abonnement
        /// </summary>
        public IList<Model.DataContract.AbonnementPeriode> HistoriqueByIdAbonnement(string idAbonnement)
        {
            try
            {
                int idAbo = 0;
                // Same parsing rule as EnteteAbonnementByIdAbonnement: text that is not an integer
                // leaves idAbo at 0 and raises the invalid-argument error.
                if (!int.TryParse(idAbonnement, out idAbo))
                {
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string>() { "idAbonnement" });

                }
                // Delegates to the typed method, whose catch runs before this one's on failure.
                return GetHistoriqueByIdAbonnement(idAbo);
            }
            catch (Exception ex)
            {
                // Transfert de stack d'exception
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Retourne la liste des lignes d'un abonnement à partir de l'Id de l'abonnement
        /// </summary>
        public IList<Model.DataContract.AbonnementLigne> GetListAbonnementLigneByIdAbonnement(int idAbonnement)
        {
            try
            {
                Veldevo.SageFramework.Common.ISageManager sageManager = ManagerHelper.Instance.SageManager;

                // Lines are fetched by subscription id and mapped back through AbonnementMapper.
                return AbonnementMapper.Instance.Map(sageManager.Gecomaes.AbonnementManager.GetListAbonnementLigneByIdAbonnement(idAbonnement));
            }
            catch (Exception ex)
            {
                // Transfert de stack d'exception
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Retourne la liste des lignes d'un abonnement à partir de l'Id de l'abonnement
        /// </summary>
        public IList<Model.DataContract.AbonnementLigne> ListAbonnementLigneByIdAbonnement(string idAbonnement)
        {
            try
            {
                int idAbo = 0;

                // A value such as "12a" or one beyond the int range fails to parse and is reported
                // as idAbonnement.
                if (!int.TryParse(idAbonnement, out idAbo))
                {
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string>() { "idAbonnement" });

                }
                // Delegates to the typed method with the parsed id.
                return GetListAbonnementLigneByIdAbonnement(idAbo);
            }
            catch (Exception ex)
            {
                // Transfert de stack d'exception
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Retourne la liste des abonnements modele à partir du type du tiers
        /// </summary>
        public IList<Model.DataContract.Abonnement> GetModeleAbonnementListByTypeTiers(Model.DataContract.AbonnementTypeTiers abonnementTypeTiers)
        {
            try
            {
                Veldevo.SageFramework.Common.ISageManager sageManager = ManagerHelper.Instance.SageManager;

                // The enum value is passed straight to the manager without mapping; only the
                // returned list goes through AbonnementMapper.
                return AbonnementMapper.Instance.Map(sageManager.Gecomaes.AbonnementManager.GetModeleAbonnementListByTypeTiers(abonnementTypeTiers));
            }
            catch (Exception ex)
            {
                // Transfert de stack d'exception
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Retourne la liste des motifs de résiliation des abonnements
        /// </summary>
        public IList<Model.DataContract.MotifResiliation> GetMotifResiliationList()
        {
            try
            {
                Veldevo.SageFramework.Common.ISageManager sageManager = ManagerHelper.Instance.SageManager;

                // Takes no input; the whole list of termination reasons comes from the manager.
                return AbonnementMapper.Instance.Map(sageManager.Gecomaes.AbonnementManager.GetMotifResiliationList());
            }
            catch (Exception ex)
            {
                // Transfert de stack d'exception
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Ajoute un abonnement, un entête et des ligne
        /// </summary>
        public int Insert(
            Model.DataContract.Abonnement abonnement,
            Model.DataContract.AbonnementEntete entete,
            List<Model.DataContract.AbonnementLigne> ligneList,
                            System.Nullable<Guid> guidCreateur = null,
            Model.DataContract.ParametresInsertAbonnement paramInsert = null)
        {
            try
            {
                // If any one of the three is null, the insert is blocked. paramInsert and
                // guidCreateur may be null.
                if(abonnement == null  || entete == null || ligneList == null )
                {
                    // All three names are reported together, whichever one was actually null.
                    ExceptionHelper.Instance.ThrowArgumentException(nameof(abonnement), nameof(entete), nameof(ligneList));
                }

                // Each contract is mapped to the manager's type, and the mapped line list is
                // materialised with ToList before the call. guidCreateur is passed unmapped, and
                // the manager's int result is returned as is.
                return ManagerHelper.Instance.SageManager.Gecomaes.AbonnementManager.Insert(AbonnementMapper.Instance.Map(abonnement), AbonnementMapper.Instance.Map(entete), AbonnementMapper.Instance.Map(ligneList).ToList(),guidCreateur, AbonnementMapper.Instance.Map(paramInsert));

            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Met a jour un abonnement
        /// </summary>
        public Model.DataContract.Abonnement Update(Model.DataContract.Abonnement abonnement, Model.DataContract.ParametresUpdateAbonnement paramUpdate = null)
        {
            try
            {
                if (abonnement == null)
                {
                    // Only abonnement is checked; the other two name slots are null.
                    ExceptionHelper.Instance.ThrowArgumentException(nameof(abonnement), null, null);
                }
                Veldevo.SageFramework.Common.ISageManager sageManager = ManagerHelper.Instance.SageManager;

                // paramUpdate is passed through the mapper even when null. The caller receives the
                // manager's Update result mapped back, not the object it sent.
                return AbonnementMapper.Instance.Map(sageManager.Gecomaes.AbonnementManager.Update(AbonnementMapper.Instance.Map(abonnement), AbonnementMapper.Instance.Map(paramUpdate)));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Met a jour l'entête d'un abonnement
        /// </summary>
        public Model.DataContract.AbonnementEntete UpdateEnteteAbonnement(Model.DataContract.AbonnementEntete entete, System.Nullable<Guid> guidUtilisateur = null)
        {
            try
            {
                if (entete == null)
                {
                    // Only entete is required; guidUtilisateur may be null.
                    ExceptionHelper.Instance.ThrowArgumentException(nameof(entete), null, null);
                }

                Veldevo.SageFramework.Common.ISageManager sageManager = ManagerHelper.Instance.SageManager;

                // The header is mapped in, updated with the user guid, and the manager's returned
                // header is mapped back out.
                return AbonnementMapper.Instance.Map(sageManager.Gecomaes.AbonnementManager.UpdateEnteteAbonnement(AbonnementMapper.Instance.Map(entete), guidUtilisateur));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Met à jour les lignes d'abonnement données
        /// </summary>
        public void UpdateLignesAbonnement(List<Model.DataContract.AbonnementLigne> lignes, System.Nullable<Guid> guidUtilisateur = null)
        {
            try
            {
                if (lignes == null)
                {
                    // Only null is rejected here, so an empty list still reaches the manager,
                    // unlike in InsertLignes.
                    ExceptionHelper.Instance.ThrowArgumentException(nameof(lignes), null, null);
                }

                // The mapped lines are materialised with ToList before the call; the method
                // returns nothing on success.
                ManagerHelper.Instance.SageManager.Gecomaes.AbonnementManager.UpdateLignesAbonnement(AbonnementMapper.Instance.Map(lignes).ToList(), guidUtilisateur);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Retourne la liste des abonnements modele à partir du type du tiers
        /// </summary>
        public IList<Model.DataContract.Abonnement> ModelesAbonnementByTypeTiers(string abonnementTypeTiers)
        {
            try
            {
                // Enum.TryParse accepts a member name or a numeric string. A numeric string parses
                // even when no member has that value.
                Model.DataContract.AbonnementTypeTiers val = 0;
                if (!Enum.TryParse(abonnementTypeTiers, out val))
                {

                    // On a parse failure, the error names abonnementTypeTiers and is caught below
                    // like any other exception.
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string>() { "abonnementTypeTiers" });
                }

                // Delegates to the typed method, which sends the enum value to the manager.
                return GetModeleAbonnementListByTypeTiers(val);
            }
            catch (Exception ex)
            {
                // Transfert de stack d'exception
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Définit les conditions de règlement d'un abonnement
        /// </summary>
        public IList<Model.DataContract.ConditionReglement> DefinirConditionReglement(
            int idAbonnement,
            List<Model.DataContract.ConditionReglement> listConditionReglement
            )
        {
            try
            {
                // Only 0 is rejected; any other id, negative included, reaches the manager.
                if (idAbonnement == 0)
                {
                    // The single string argument of ArgumentException is its message, so the
                    // message is the parameter name. It is caught just below and passed to
                    // ThrowFaultException.
                    throw new ArgumentException(nameof(idAbonnement));
                }
                else if (listConditionReglement == null
                  || listConditionReglement.Count == 0)
                {
                    // Both a null and an empty condition list are rejected before the manager is
                    // reached.
                    throw new ArgumentException(nameof(listConditionReglement));
                }

                Veldevo.SageFramework.Common.ISageManager sageManager = ManagerHelper.Instance.SageManager;

                // The conditions are converted by CommonMapper on the way in, while the manager's
                // result is mapped back by AbonnementMapper.
                return AbonnementMapper.Instance.Map(sageManager.Gecomaes.AbonnementManager.DefinirConditionReglement(
                     idAbonnement,
                     CommonMapper.Instance.Map(listConditionReglement)
                     ));
            }
            catch (Exception ex)
            {
                // Transfert de stack d'exception
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Retourne la liste des conditions de reglements associées à un abonnement
        /// </summary>
        public IList<Model.DataContract.ConditionReglement> ConditionReglementByIdAbonnement(string idAbonnement)
        {
            try
            {
                int idReel = 0;
                // Parsing is the only check made here.
                if(!int.TryParse(idAbonnement, out idReel))
                {
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string>() { "idAbonnement" });
                }
                // The zero check lives in GetConditionReglementByIdAbonnement. So "0" parses
                // successfully here and is rejected there, passing through both catch blocks.
                return GetConditionReglementByIdAbonnement(idReel);
            }
            catch (Exception ex)
            {
                // Transfert de stack d'exception
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

            /// <summary>
            /// Retourne la liste des conditions de reglements associées à un abonnement
            /// </summary>
            public IList<Model.DataContract.ConditionReglement> GetConditionReglementByIdAbonnement(int idAbonnement)
        {
            try
            {
                if (idAbonnement == 0)
                {
                    // The parameter name becomes the exception message, and the exception is
                    // caught just below.
                    throw new ArgumentException(nameof(idAbonnement));
                }
                Veldevo.SageFramework.Common.ISageManager sageManager = ManagerHelper.Instance.SageManager;

                // The manager method used here is named GetConditionReglementByAbonnementId; its
                // result is mapped back through AbonnementMapper.
                return AbonnementMapper.Instance.Map(sageManager.Gecomaes.AbonnementManager.GetConditionReglementByAbonnementId(idAbonnement));
            }
            catch (Exception ex)
            {
                // Transfert de stack d'exception
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Insert une liste de périodes
        /// </summary>
        public void DefinirHistorique(int idAbonnement, List<Model.DataContract.AbonnementPeriode> periodes)
        {
            try
            {
                // As in DefinirConditionReglement, only an id of 0 is rejected, and a null or
                // empty period list is refused next.
                if(idAbonnement == 0)
                {
                    throw new ArgumentException(nameof(idAbonnement));
                }
                else if(periodes == null 
                    || periodes.Count == 0)
                {
                    throw new ArgumentException(nameof(periodes));
                }

                // The periods are mapped and handed over with the id, without the ToList step used
                // for line lists; nothing is returned.
                ManagerHelper.Instance.SageManager.Gecomaes.AbonnementManager.DefinirHistorique(idAbonnement, AbonnementMapper.Instance.Map(periodes));
            }
            catch (Exception ex)
            {
                // Transfert de stack d'exception
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Supprime une liste de périodes definies à partir d'une liste d'identifiants
        /// </summary>
        public void DeleteAbonnementsPeriodes(List<int> idPeriodeAbonnementList)
        {
            try
            {
                // Both a null and an empty id list are rejected before anything reaches the
                // manager.
                if (idPeriodeAbonnementList == null
                   || idPeriodeAbonnementList.Count == 0)
                {
                    throw new ArgumentException(nameof(idPeriodeAbonnementList));
                }

                // The ids are passed unmapped, and no per-id check is made here.
                ManagerHelper.Instance.SageManager.Gecomaes.AbonnementManager.DeleteAbonnementsPeriodes(idPeriodeAbonnementList);
            }
            catch (Exception ex)
            {
                // Transfert de stack d'exception
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Insert des lignes d'abonnement
        /// </summary>
        public void InsertLignes(List<Model.DataContract.AbonnementLigne> lignes, Guid? guidCreateur)
        {
            try
            {
                // Unlike UpdateLignesAbonnement, an empty list is refused as well as null.
                // guidCreateur is nullable but has no default, so callers must supply it.
                if (lignes == null
                    || lignes.Count == 0)
                {
                    throw new ArgumentException(nameof(lignes));
                }

                // The mapped lines are materialised with ToList, then inserted with the creator
                // guid.
                ManagerHelper.Instance.SageManager.Gecomaes.AbonnementManager.InsertLignes(AbonnementMapper.Instance.Map(lignes).ToList(), guidCreateur);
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
