/*
 * Serves BanqueTiers records through the Maestria BanqueTiersManager, with BanqueTiersMapper
 * converting in both directions. Lookups go by tiers number, by id, or by paged criteria and
 * ordering. Insert and Update write the mapped object, then reload it with GetBanqueTiers by its
 * Id, so the response shows the stored row. Each method routes every exception, argument checks
 * included, to ExceptionHelper.ThrowFaultException followed by a rethrow.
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
    public class BanqueTiersService : IBanqueTiersService
    {
        /// <summary>
        /// Alias of GetListBanqueTiers; its errors are converted only in that method.
        /// </summary>
        public List<BanqueTiers> BanquesTiersByNum(string numeroTiers)
        {
            return this.GetListBanqueTiers(numeroTiers);
        }

        /// <summary>
        /// Alias of GetList with no criteria and no ordering; page values are forwarded as given.
        /// </summary>
        public List<BanqueTiers> BanquesTiers(int pageNumber = 0,int rowsPerPage = 0)
        {
            return this.GetList(null,null,pageNumber,rowsPerPage);
        }

        /// <summary>
        /// The optional flag and user guid reach the manager in a different order from this
        /// signature: id first, then guidUtilisateur, then the flag.
        /// </summary>
        public bool Delete(int id, bool setFirstBanqueAsBanquePrincipaleSiPrincipaleSupprimee = false, Guid? guidUtilisateur = null)
        {
            try
            {
                // Ids below 1, such as 0 or -5, are sent to ThrowArgumentException inside the try,
                // so they take the same catch path as manager errors.
                if (id < 1)
                {
                    ExceptionHelper.Instance.ThrowArgumentException("id");
                }

                ManagerHelper.Instance.SageManager.Maestria.BanqueTiersManager.Delete(id, guidUtilisateur, setFirstBanqueAsBanquePrincipaleSiPrincipaleSupprimee);

                // True means only that Delete returned without an exception.
                return true;
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);

                throw;
            }
        }

        public List<BanqueTiers> GetList(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            try
            {
                var manager = ManagerHelper.Instance.SageManager;

                // ToList runs the manager's query inside the try, so its failures are converted
                // below. Zero page values are passed unchanged; this method gives them no meaning
                // of its own.
                return BanqueTiersMapper.Instance.Map(manager.Maestria.BanqueTiersManager.GetList(CommonMapper.Instance.Map(criteria), CommonMapper.Instance.Map(orders), pageNumber, rowsPerPage).ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public List<BanqueTiers> GetListBanqueTiers(string numeroTiers)
        {
            try
            {
                // A whitespace-only number such as "  " is refused, as are null and empty.
                if (string.IsNullOrWhiteSpace(numeroTiers))
                {
                    ExceptionHelper.Instance.ThrowArgumentException("numeroTiers");
                }

                var manager = ManagerHelper.Instance.SageManager;

                // The whole result for the tiers number is materialised before mapping, and no
                // paging is applied.
                return BanqueTiersMapper.Instance.Map(manager.Maestria.BanqueTiersManager.GetListBanqueTiers(numeroTiers).ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public BanqueTiers GetById(int id)
        {
            try
            {
                if (id < 1)
                {
                    ExceptionHelper.Instance.ThrowArgumentException("id");
                }

                var manager = ManagerHelper.Instance.SageManager;

                // Single lookups go through the manager's GetBanqueTiers rather than a GetById
                // method.
                return BanqueTiersMapper.Instance.Map(manager.Maestria.BanqueTiersManager.GetBanqueTiers(id));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public BanqueTiers Insert(BanqueTiers banqueTiers, Guid? guidCreateur = null)
        {
            try
            {
                if (banqueTiers == null)
                {
                    ExceptionHelper.Instance.ThrowArgumentException("banqueTiers");
                }

                var manager = ManagerHelper.Instance.SageManager;

                var toInsert = BanqueTiersMapper.Instance.Map(banqueTiers);
                // Insert receives the mapped instance, and the reload on the next line reads Id
                // from that same instance after the call.
                manager.Maestria.BanqueTiersManager.Insert(toInsert, guidCreateur);

                return BanqueTiersMapper.Instance.Map(manager.Maestria.BanqueTiersManager.GetBanqueTiers(toInsert.Id));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public BanqueTiers Update(BanqueTiers banqueTiers, Guid? guidUtilisateur = null)
        {
            try
            {
                if (banqueTiers == null)
                {
                    ExceptionHelper.Instance.ThrowArgumentException("banqueTiers");
                }

                var manager = ManagerHelper.Instance.SageManager;

                var toUpdate = BanqueTiersMapper.Instance.Map(banqueTiers);
                // The user guid travels with the update; a null guid is forwarded as is.
                manager.Maestria.BanqueTiersManager.Update(toUpdate, guidUtilisateur);

                return BanqueTiersMapper.Instance.Map(manager.Maestria.BanqueTiersManager.GetBanqueTiers(toUpdate.Id));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }
    }
}
