/*
 * Exposes the contacts attached to a tiers account as service operations. Each call goes to the
 * contact manager reached through ManagerHelper.Instance.SageManager.CommonManager, and results
 * come back through ContactTiersMapper, while filters and sort orders pass through CommonMapper on
 * the way in. Insert and Update map the incoming contract to the manager's object and make the
 * change, then read the record back, so the caller gets what the manager returns rather than its
 * own input. Every method with a try block hands caught exceptions to
 * ExceptionHelper.Instance.ThrowFaultException. The aliases with string or reduced parameters
 * delegate to the main methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using WebServices100.Core.Helpers;
using WebServices100.Core.Mappers;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;

namespace WebServices100.Core
{
    public class ContactTiersService : IContactTiersService
    {
        #region Operations

        /// <summary>
        /// Only numeroTiers is checked here; idContact goes to the manager as given, including zero
        /// or negative values.
        /// </summary>
        public ContactTiers GetContactTiers(string numeroTiers, int idContact)
        {
            try
            {
                // The validation call sits inside the try, so whatever it raises is caught below
                // and passed to ThrowFaultException, just like a manager failure.
                if (string.IsNullOrWhiteSpace(numeroTiers))
                    ExceptionHelper.Instance.ThrowArgumentException(nameof(numeroTiers));

                return ContactTiersMapper.Instance.Map(ManagerHelper.Instance.SageManager.CommonManager.ContactTiersManager.GetContactTiers(numeroTiers, idContact));
            }
            catch (Exception exception)
            {
                ExceptionHelper.Instance.ThrowFaultException(exception);
                // The bare rethrow lets the compiler accept that no path ends without a value. It
                // also rethrows the original exception if the helper call returns; every catch in
                // this file uses the same pair.
                throw;
            }
        }

        /// <summary>
        /// String-id variant of GetContactTiers. Any exception from that method has already gone
        /// through its own catch before this catch handles it again.
        /// </summary>
        public ContactTiers ContactTiersList(string numclient, string id)
        {
            try
            {
                int idContact;
                // The id must parse as an int: "42" gives 42, while "4x" or "3000000000" (above
                // Int32.MaxValue) fails. On failure TryParse leaves idContact at 0.
                if (!int.TryParse(id, out idContact))
                    ExceptionHelper.Instance.ThrowArgumentException(nameof(id));

                return GetContactTiers(numclient, idContact);
            }
            catch (Exception exception)
            {
                ExceptionHelper.Instance.ThrowFaultException(exception);
                throw;
            }
        }

        /// <summary>
        /// All parameters are optional. Null criteria or orders are still passed through
        /// CommonMapper, and pageNumber and rowsPerPage reach the manager unchanged, so the manager
        /// decides what 0 means.
        /// </summary>
        public List<ContactTiers> GetList(Criteria criteria = null, List<WebServices100.Model.DataContract.Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            try
            {
                // ToList reads the manager's sequence inside the try, so an error raised while it
                // is enumerated is still caught here.
                return ContactTiersMapper.Instance.Map(ManagerHelper.Instance.SageManager.CommonManager.ContactTiersManager.GetList(CommonMapper.Instance.Map(criteria), CommonMapper.Instance.Map(orders), pageNumber, rowsPerPage).ToList());
            }
            catch (Exception exception)
            {
                ExceptionHelper.Instance.ThrowFaultException(exception);
                throw;
            }
        }


        /// <summary>
        /// Unlike GetContactTiers, no argument is checked; all three strings go straight to the
        /// manager.
        /// </summary>
        public ContactTiers CheckContactTiers(string numeroTiers, string contactName, string contactFirstName)
        {
            try
            {
                return ContactTiersMapper.Instance.Map(ManagerHelper.Instance.SageManager.CommonManager.ContactTiersManager.CheckContactTiers(numeroTiers, contactName, contactFirstName));
            }
            catch (Exception exception)
            {
                ExceptionHelper.Instance.ThrowFaultException(exception);
                throw;
            }
        }

        /// <summary>
        /// The named arguments leave criteria and orders null, so only the paging values are
        /// supplied.
        /// </summary>
        public List<ContactTiers> ContactsTiers(int pageNumber = 0, int rowsPerPage = 0)
        {
            return GetList(pageNumber: pageNumber, rowsPerPage: rowsPerPage);
        }

        public List<ContactTiers> GetListByTiers(string numeroTiers, List<WebServices100.Model.DataContract.Order> orders = null)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(numeroTiers))
                    ExceptionHelper.Instance.ThrowArgumentException(nameof(numeroTiers));

                var sageManager = ManagerHelper.Instance.SageManager;

                return ContactTiersMapper.Instance.Map(sageManager.CommonManager.ContactTiersManager.GetListByTiers(numeroTiers, CommonMapper.Instance.Map(orders)).ToList());
            }
            catch (Exception exception)
            {
                ExceptionHelper.Instance.ThrowFaultException(exception);
                throw;
            }
        }

        /// <summary>
        /// Alias with no orders argument, so CommonMapper's mapping of null is what the manager
        /// receives.
        /// </summary>
        public List<ContactTiers> ContactTiersByTiers(string numclient)
        {
            return GetListByTiers(numclient);
        }

        /// <summary>
        /// Returns the manager's count directly, with no mapper step; a null criteria is still
        /// mapped and forwarded.
        /// </summary>
        public int GetCount(Criteria criteria = null)
        {
            try
            {
                return ManagerHelper.Instance.SageManager.CommonManager.ContactTiersManager.GetCount(CommonMapper.Instance.Map(criteria));
            }
            catch (Exception exception)
            {
                ExceptionHelper.Instance.ThrowFaultException(exception);
                throw;
            }
        }

        /// <summary>
        /// Adds a contact and returns it as read back afterwards. guidCreateur is optional and
        /// forwarded as is.
        /// </summary>
        public ContactTiers Insert(ContactTiers contact, Guid? guidCreateur = null)
        {
            try
            {
                if (contact == null)
                    ExceptionHelper.Instance.ThrowArgumentException(nameof(contact));

                var sageManager = ManagerHelper.Instance.SageManager;

                var contactDTO = ContactTiersMapper.Instance.Map(contact);

                sageManager.CommonManager.ContactTiersManager.Insert(contactDTO, guidCreateur);

                // The record is found again by the tiers number and name from the mapped object
                // plus the first name from the incoming contract. The returned contact is
                // therefore whatever the manager matches on those three values.
                contactDTO = sageManager.CommonManager.ContactTiersManager.CheckContactTiers(contactDTO.NumeroTiers, contactDTO.Nom, contact.Prenom);

                return ContactTiersMapper.Instance.Map(contactDTO);
            }
            catch (Exception exception)
            {
                ExceptionHelper.Instance.ThrowFaultException(exception);
                throw;
            }
        }

        public ContactTiers Update(ContactTiers contact)
        {
            try
            {
                if (contact == null)
                    ExceptionHelper.Instance.ThrowArgumentException(nameof(contact));

                var sageManager = ManagerHelper.Instance.SageManager;

                var sageDTO = ContactTiersMapper.Instance.Map(contact);

                sageManager.CommonManager.ContactTiersManager.Update(sageDTO);

                // After the update the record is reloaded by the mapped object's NumeroTiers and
                // Id, so the response shows the manager's copy, not the caller's input.
                return ContactTiersMapper.Instance.Map(sageManager.CommonManager.ContactTiersManager.GetContactTiers(sageDTO.NumeroTiers, sageDTO.Id));
            }
            catch (Exception exception)
            {
                ExceptionHelper.Instance.ThrowFaultException(exception);
                throw;
            }
        }

        /// <summary>
        /// Neither argument is checked here.
        /// </summary>
        public bool Delete(string numeroTiers, int idContact)
        {
            try
            {
                ManagerHelper.Instance.SageManager.CommonManager.ContactTiersManager.Delete(numeroTiers, idContact);

                // True is returned whenever the manager call completes. A failure surfaces through
                // the catch as an exception, never as false.
                return true;
            }
            catch (Exception exception)
            {
                ExceptionHelper.Instance.ThrowFaultException(exception);
                throw;
            }
        }

        #endregion
    }
}
