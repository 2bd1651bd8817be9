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
    /// Service for bank contacts; failures reach callers as service faults.
    /// </summary>
    public class ContactBanqueService : IContactBanqueService
    {
        /// <summary>
        /// Retourne la liste des contacts banque.
        /// </summary>
        /// <returns></returns>
        public List<ContactBanque> ContactsBanque(int pageNumber = 0, int rowsPerPage = 0)
        {
            // Alias of GetList with no criteria and no ordering.
            return this.GetList(null, null, pageNumber, rowsPerPage);
        }

        /// <summary>
        /// Retourne la liste des contacts banque d'une banque donnée.
        /// </summary>
        /// <param name="idBanque">L'identifiant de la banque.</param>
        /// <returns></returns>
        public List<ContactBanque> ContactsBanqueByIdBanque(string idBanque)
        {
            try
            {
                int id = 0;

                // The bank id arrives as text; a non-numeric value is rejected, and "0" goes on to
                // be refused by GetListByBanque.
                if (!int.TryParse(idBanque, out id))
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string>() { "idBanque" });

                // Contacts are returned in the manager's default order, because no ordering is
                // forwarded.
                return this.GetListByBanque(id);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);

                throw;
            }
        }

        /// <summary>
        /// Delete a ContactBanque.
        /// </summary>
        /// <param name="idContact">L'identifiant.</param>
        /// <returns></returns>
        public bool Delete(int idContact)
        {
            try
            {
                // Zero is treated as "no id"; other values go straight to the manager.
                if (idContact == 0)
                    ExceptionHelper.Instance.ThrowArgumentException("idContact");

                // True is returned only when the delete does not throw.
                ManagerHelper.Instance.SageManager.Maestria.ContactBanqueManager.Delete(idContact);

                return true;
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);

                throw;
            }
        }

        /// <summary>
        /// Retourne le contact banque correspondant à l'identifiant saisi.
        /// </summary>
        /// <param name="idContact">L'identifiant du contact banque.</param>
        /// <returns></returns>
        public ContactBanque GetContactBanque(int idContact)
        {
            try
            {
                // Zero is the only id value refused before the lookup.
                if (idContact == 0)
                    ExceptionHelper.Instance.ThrowArgumentException("idContact");

                var sageManager = ManagerHelper.Instance.SageManager;
                return ContactBanqueMapper.Instance.Map(sageManager.Maestria.ContactBanqueManager.GetContactBanque(idContact));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);

                throw;
            }
        }

        /// <summary>
        /// Retourne le nombre de ContactBanque correspondant au critère passé en paramètre.
        /// </summary>
        /// <param name="criteria">Les criteres de recherche.</param>
        /// <returns></returns>
        public int GetCount(Criteria criteria = null)
        {
            try
            {
                // A null criteria is mapped and passed on, so the count is computed without a
                // filter.
                return ManagerHelper.Instance.SageManager.Maestria.ContactBanqueManager.GetCount(CommonMapper.Instance.Map(criteria));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);

                throw;
            }
        }

        /// <summary>
        /// Retourne la liste des contacts banques.
        /// </summary>
        /// <param name="criteria">Les criteres de recherche.</param>
        /// <param name="orders">La definition des tris.</param>
        /// <param name="pageNumber">Le numero de page en cours puis spécifié.</param>
        /// <param name="rowsPerPage">Le nombre d'element par page.</param>
        /// <returns></returns>
        public List<ContactBanque> GetList(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;
                // Paging values are passed through without checks, zero included.
                return ContactBanqueMapper.Instance.Map(sageManager.Maestria.ContactBanqueManager.GetList(CommonMapper.Instance.Map(criteria), CommonMapper.Instance.Map(orders), pageNumber, rowsPerPage).ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);

                throw;
            }
        }

        /// <summary>
        /// Retourne la liste des contacts banque d'une banque donnée.
        /// </summary>
        /// <param name="idBanque">L'identifiant de la banque.</param>
        /// <param name="orders">La definition des tris.</param>
        /// <returns></returns>
        public List<ContactBanque> GetListByBanque(int idBanque, List<Order> orders = null)
        {
            try
            {
                // Zero is rejected before the query.
                if (idBanque == 0)
                    ExceptionHelper.Instance.ThrowArgumentException("idBanque");

                var sageManager = ManagerHelper.Instance.SageManager;
                // Orders are mapped even when null, matching the way GetList handles them.
                return ContactBanqueMapper.Instance.Map(sageManager.Maestria.ContactBanqueManager.GetListByBanque(idBanque, CommonMapper.Instance.Map(orders)).ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);

                throw;
            }
        }

        /// <summary>
        /// Insère un contact banque.
        /// </summary>
        /// <param name="contact">Le contact banque à insérer.</param>
        /// <param name="guidCreateur">The unique identifier.</param>
        /// <returns></returns>
        public ContactBanque Insert(ContactBanque contact, Guid? guidCreateur = null)
        {
            try
            {
                if (contact == null)
                    ExceptionHelper.Instance.ThrowArgumentException("contact");

                var sageManager = ManagerHelper.Instance.SageManager;

                var contactSage = ContactBanqueMapper.Instance.Map(contact);

                // Insert is expected to fill contactSage.Id, which the reload below relies on.
                sageManager.Maestria.ContactBanqueManager.Insert(contactSage, guidCreateur);

                // The contact is read back from storage so the caller receives the saved values.
                return ContactBanqueMapper.Instance.Map(sageManager.Maestria.ContactBanqueManager.GetContactBanque(contactSage.Id));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);

                throw;
            }
        }

        /// <summary>
        /// Met à jour un contact banque.
        /// </summary>
        /// <param name="contact">Le contact banque à mettre à jour.</param>
        /// <returns></returns>
        public ContactBanque Update(ContactBanque contact)
        {
            try
            {
                if (contact == null)
                    ExceptionHelper.Instance.ThrowArgumentException("contact");

                var sageManager = ManagerHelper.Instance.SageManager;

                var contactSage = ContactBanqueMapper.Instance.Map(contact);

                // The update is keyed on the Id inside the mapped contact, and this method does
                // not validate that Id.
                sageManager.Maestria.ContactBanqueManager.Update(contactSage);

                // The contact is read back after the update to return the stored state.
                return ContactBanqueMapper.Instance.Map(sageManager.Maestria.ContactBanqueManager.GetContactBanque(contactSage.Id));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);

                throw;
            }
        }
    }
}
