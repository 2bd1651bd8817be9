using System;
using System.Collections.Generic;
using System.Linq;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;
using WebServices100.Core.Helpers;
using WebServices100.Core.Mappers;
using Veldevo.SageFramework.Common;


namespace WebServices100.Core
{
    /// <summary>
    /// Classe de service Collaborateur
    /// </summary>
    public class CollaborateurService : ICollaborateurService
    {


        #region ICollaborateurService Members

        /// <summary>
        /// Retourner un collaborateur
        /// </summary>
        /// <param name="id">Identifiant du collaborateur</param>
        /// <returns>Collaborateur</returns>
        /// <exception cref="ArgumentException"> Champs obligatoire${n} FieldNameError</exception>
        /// <exception cref="InvalidArgumentException">Type non valide${n} FieldNameError</exception>
        public Collaborateur GetCollaborateur(int id)
        {
            try
            {
                // Each call takes the shared manager from the helper singleton; no instance state
                // is held, so every method of this service can be called independently.
                ISageManager sm = ManagerHelper.Instance.SageManager;
                return CollaborateurMapper.Instance.Map(sm.Gecomaes.CollaborateurManager.GetCollaborateur(id));
            }
            catch (Exception ex)
            {
                // Every exception, including the argument checks raised inside the try block, is
                // converted into a service fault here so the client receives a fault rather than a
                // raw exception.
                ExceptionHelper.Instance.ThrowFaultException(ex);
                // Reached only if the helper returns without throwing; rethrowing keeps the
                // original stack trace and satisfies the compiler that a value is returned on
                // every path.
                throw;
            }
        }


        /// <summary>
        /// Retourner un collaborateur
        /// </summary>
        /// <param name="id">Identifiant du collaborateur</param>
        /// <returns>Collaborateur</returns>
        /// <exception cref="ArgumentException"> Champs obligatoire${n} FieldNameError</exception>
        /// <exception cref="InvalidArgumentException">Type non valide${n} FieldNameError</exception>
        public Collaborateur CollaborateursById(string id)
        {
            try
            {
                #region Controle des types

                // The identifier arrives as text from the client and must fit in a short: "12"
                // parses, while "40000", "" or null fail and are reported as an invalid type on
                // the field "id".
                short idOut = 0;
                if (!short.TryParse(id, out idOut))
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string> { "id" });

                #endregion

                // The parsed short widens to int for the lookup; a failed parse has already
                // thrown, so the zero default is never used as an identifier.
                return GetCollaborateur(idOut);
            }
            catch (Exception ex)
            {
                // An exception raised by the inner call is already a fault and passes through this
                // handler a second time.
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
                // A null criteria argument is passed to the mapper unchanged, so the count covers
                // whatever the manager treats as no filter.
                return ManagerHelper.Instance.SageManager.Gecomaes.CollaborateurManager.GetCount(CommonMapper.Instance.Map(criteria));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }


        /// <summary>
        /// Retourner la liste des collaborateurs
        /// </summary>
        /// <param name="criteria">Critères de selections</param>
        /// <param name="orders">Critères de tri</param>
        /// <param name="pageNumber">Numero de page</param>
        /// <param name="rowsPerPage">Taille de page</param>        
        /// <returns>Liste des collaborateurs</returns>
        /// <exception cref="ArgumentException"> Champs obligatoire${n} FieldNameError</exception>
        /// <exception cref="InvalidArgumentException">Type non valide${n} FieldNameError</exception>
        public List<Collaborateur> GetList(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0,
                                                                  int rowsPerPage = 0)
        {
            try
            {
                // Criteria and orders are mapped to the framework types before the call; both may
                // be null when no filter or sort is requested.
                ISageManager sm = ManagerHelper.Instance.SageManager;

                // The manager result is materialised with ToList before mapping, so the database
                // query runs inside this try block and its errors become faults.
                return
                    CollaborateurMapper.Instance.Map(sm.Gecomaes.CollaborateurManager.GetList(CommonMapper.Instance.Map(criteria),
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
        /// Retourner la liste des collaborateurs
        /// </summary>        
        /// <param name="pageNumber">Numero de page</param>
        /// <param name="rowsPerPage">Taille de page</param>        
        /// <returns>Liste des collaborateurs</returns>
        /// <exception cref="ArgumentException"> Champs obligatoire${n} FieldNameError</exception>
        /// <exception cref="InvalidArgumentException">Type non valide${n} FieldNameError</exception>
        public List<Collaborateur> Collaborateurs(int pageNumber = 0, int rowsPerPage = 0)
        {
            // Both zero defaults are passed through unchanged; how page zero or a page size of
            // zero is treated is left to the manager.
            return GetList(null, null, pageNumber, rowsPerPage);
        }


        /// <summary>
        /// Créer un collaborateur
        /// </summary>
        /// <param name="collaborateur">Collaborateurs</param>
        /// <param name="guidCreateur">Guid collaborateur </param>
        /// <exception cref="ArgumentException">Champs obligatoire${n} FieldNameError</exception>
        public Collaborateur Insert(Collaborateur collaborateur, Guid? guidCreateur = null)
        {
            try
            {
                //Controle
                if (collaborateur == null)
                    ExceptionHelper.Instance.ThrowArgumentException("collaborateur");

                // The contract object is mapped to the framework model, and that mapped instance
                // is the one passed to the insert.
                ISageManager sm = ManagerHelper.Instance.SageManager;
                Veldevo.SageFramework.DataModel.Collaborateur collaborateurMaps = CollaborateurMapper.Instance.Map(collaborateur);
                sm.Gecomaes.CollaborateurManager.Insert(collaborateurMaps, guidCreateur);
                // The collaborator is reread using the Id from the mapped instance after the
                // insert, so the reply carries the stored values rather than the request values.
                return CollaborateurMapper.Instance.Map(sm.Gecomaes.CollaborateurManager.GetCollaborateur(collaborateurMaps.Id));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }



        /// <summary>
        /// Mettre à jour un collaborateur
        /// </summary>
        /// <param name="collaborateur">Collaborateur</param>
        /// <exception cref="ArgumentException">Champs obligatoire${n} FieldNameError</exception> 
        public Collaborateur Update(Collaborateur collaborateur)
        {
            try
            {
                //Controle
                if (collaborateur == null)
                    ExceptionHelper.Instance.ThrowArgumentException("collaborateur");

                ISageManager sm = ManagerHelper.Instance.SageManager;
                // Update works on a freshly mapped model, so fields absent from the contract reach
                // the manager with whatever values the mapper assigns.
                Veldevo.SageFramework.DataModel.Collaborateur collaborateurMaps = CollaborateurMapper.Instance.Map(collaborateur);                
                sm.Gecomaes.CollaborateurManager.Update(collaborateurMaps);
                // The record is reread after the update so the client sees the state actually
                // stored.
                return CollaborateurMapper.Instance.Map(sm.Gecomaes.CollaborateurManager.GetCollaborateur(collaborateurMaps.Id));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Supprimer un collaborateur
        /// </summary>
        /// <param name="id">Identifiant du collaborateur</param> 
        /// <exception cref="ArgumentException">Champs obligatoire${n} FieldNameError</exception>
        public bool Delete(int id)
        {
            try
            {
                ISageManager sm = ManagerHelper.Instance.SageManager;
                // True is returned only when Delete completes without throwing; any failure
                // becomes a fault, so false is never returned.
                sm.Gecomaes.CollaborateurManager.Delete(id);
                return true;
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
