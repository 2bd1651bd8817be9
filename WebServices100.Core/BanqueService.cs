/*
 * Exposes bank records as service operations. It delegates to the Maestria BanqueManager on
 * ManagerHelper.Instance.SageManager, and BanqueMapper converts the contract Banque to the
 * manager's type and back. Each operation validates its input and then calls the manager. Insert
 * and Update then reload the row by id, so the caller gets what was stored. Every failure,
 * argument checks included, reaches a catch that passes it to ExceptionHelper.ThrowFaultException
 * and then rethrows.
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
    public class BanqueService : IBanqueService
    {
        /// <summary>
        /// Alias of GetByAbrege with no try block of its own, so errors are converted only once,
        /// inside GetByAbrege.
        /// </summary>
        public Banque BanquesAbrege(string abrege)
        {
            return this.GetByAbrege(abrege);
        }

        /// <summary>
        /// Alias of GetList with no filter and no ordering; the page arguments pass through
        /// unchanged.
        /// </summary>
        public List<Banque> Banques(int pageNumber = 0, int rowsPerPage = 0)
        {
            return this.GetList(null, null, pageNumber, rowsPerPage);
        }

        public bool DeleteByAbrege(string abregeBanque)
        {
            try
            {
                // Null, empty and whitespace-only codes are all sent to ThrowArgumentException.
                // The check sits inside the try, so whatever the helper raises goes through the
                // same catch as manager errors.
                if (string.IsNullOrWhiteSpace(abregeBanque))
                {
                    ExceptionHelper.Instance.ThrowArgumentException("abregeBanque");
                }

                ManagerHelper.Instance.SageManager.Maestria.BanqueManager.Delete(abregeBanque);

                return true;
            }
            catch (Exception ex)
            {
                // If ThrowFaultException returns instead of raising, the bare throw below rethrows
                // the original exception with its stack trace. Either way, the method never leaves
                // the catch with a value.
                ExceptionHelper.Instance.ThrowFaultException(ex);

                throw;
            }
        }

        public bool DeleteById(int idBanque)
        {
            try
            {
                // Only zero is treated as a missing id; negative ids are passed on to the manager.
                if (idBanque == 0)
                {
                    ExceptionHelper.Instance.ThrowArgumentException("idBanque");
                }

                ManagerHelper.Instance.SageManager.Maestria.BanqueManager.Delete(idBanque);

                // True means only that Delete came back without an exception; no affected-row
                // count is checked.
                return true;
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);

                throw;
            }
        }

        public Banque GetByAbrege(string abrege)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(abrege))
                {
                    ExceptionHelper.Instance.ThrowArgumentException("abrege");
                }

                var manager = ManagerHelper.Instance.SageManager;

                return BanqueMapper.Instance.Map(manager.Maestria.BanqueManager.GetByAbrege(abrege));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public List<Banque> GetList(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            try
            {
                var manager = ManagerHelper.Instance.SageManager;

                // The manager result is turned into a List inside the try, so a deferred query
                // runs here and its failures reach the catch. Null criteria and orders are handed
                // to CommonMapper as they are.
                return BanqueMapper.Instance.Map(manager.Maestria.BanqueManager.GetList(CommonMapper.Instance.Map(criteria), CommonMapper.Instance.Map(orders), pageNumber, rowsPerPage).ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public Banque Insert(Banque banque, bool useSageProcess = true, Guid? guidCreateur = null)
        {
            try
            {
                if (banque == null)
                {
                    ExceptionHelper.Instance.ThrowArgumentException("banque");
                }

                var manager = ManagerHelper.Instance.SageManager;

                // The mapped instance is the one passed to Insert, so the Id read on the reload
                // comes from it after Insert has run, not from the incoming banque.
                var toInsert = BanqueMapper.Instance.Map(banque);
                manager.Maestria.BanqueManager.Insert(toInsert, guidCreateur);

                // Reloading by id returns the stored record, including any values the manager set,
                // rather than echoing the caller's input.
                return BanqueMapper.Instance.Map(manager.Maestria.BanqueManager.GetById(toInsert.Id));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public Banque Update(Banque banque)
        {
            try
            {
                if (banque == null)
                {
                    ExceptionHelper.Instance.ThrowArgumentException("banque");
                }

                var manager = ManagerHelper.Instance.SageManager;

                var toUpdate = BanqueMapper.Instance.Map(banque);
                manager.Maestria.BanqueManager.Update(toUpdate);

                // As in Insert, the record is reloaded by the mapped object's Id, so the caller
                // sees the stored state after the update.
                return BanqueMapper.Instance.Map(manager.Maestria.BanqueManager.GetById(toUpdate.Id));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public Banque GetById(int banqueId)
        {

            try
            {
                // Zero is treated as missing; any other value, negative included, goes to the
                // manager.
                if (banqueId == 0)
                {
                    ExceptionHelper.Instance.ThrowArgumentException("banqueId");
                }

                var manager = ManagerHelper.Instance.SageManager;
                return BanqueMapper.Instance.Map(manager.Maestria.BanqueManager.GetById(banqueId));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }
    }
}
