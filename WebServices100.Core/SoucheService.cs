/*
 * Serves read-only lookups of three kinds of souche record (achat, interne and vente) through
 * ISoucheService, each by numeric index, by name, or as a full list. Every method reads the
 * SageManager from ManagerHelper.Instance, calls the matching method on its
 * Gecomaes.SoucheManager, and converts the result into a data-contract type with
 * SoucheMapper.Instance.Map. The by-index and by-name lookups check their argument before reaching
 * the manager. Each method hands any exception, including one raised by that check, to
 * ExceptionHelper.ThrowFaultException.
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
    public class SoucheService : ISoucheService
    {
        public SoucheAchat GetSoucheAchatByIndice(int id)
        {
            try
            {
                // Only 0 is rejected here, so a negative id is passed straight on to the manager
                // lookup.
                if (id == 0)
                    ExceptionHelper.Instance.ThrowArgumentException("id");

                var sageManager = ManagerHelper.Instance.SageManager;

                // The index lookup and the mapping run inside the try, so an error in either one
                // is routed through the same fault handling.
                return SoucheMapper.Instance.Map(sageManager.Gecomaes.SoucheManager.GetSoucheAchatByIndice(id));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                // A bare throw keeps the original exception and stack trace, and is reached only
                // if ThrowFaultException returns instead of throwing.
                throw;
            }
        }

        public SoucheAchat GetSoucheAchatByName(string nomSouche)
        {
            try
            {
                // IsNullOrWhiteSpace catches null, an empty string and a string such as "  ", so
                // none of these reaches the name lookup.
                if (string.IsNullOrWhiteSpace(nomSouche))
                    ExceptionHelper.Instance.ThrowArgumentException("nomSouche");

                var sageManager = ManagerHelper.Instance.SageManager;

                return SoucheMapper.Instance.Map(sageManager.Gecomaes.SoucheManager.GetSoucheAchatByName(nomSouche));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public List<SoucheAchat> GetSoucheAchatList()
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;

                // ToList turns the manager's sequence into a List, so Map gets a list, and any
                // error raised while reading the sequence still happens inside the try.
                return SoucheMapper.Instance.Map(sageManager.Gecomaes.SoucheManager.GetSoucheAchatList().ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public SoucheInterne GetSoucheInterneByIndice(int id)
        {
            try
            {
                // Same rule as the achat lookup: only an id of 0 is refused before the internal
                // souche is fetched.
                if (id == 0)
                    ExceptionHelper.Instance.ThrowArgumentException("id");

                var sageManager = ManagerHelper.Instance.SageManager;

                return SoucheMapper.Instance.Map(sageManager.Gecomaes.SoucheManager.GetSoucheInterneByIndice(id));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public SoucheInterne GetSoucheInterneByName(string nomSouche)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(nomSouche))
                    ExceptionHelper.Instance.ThrowArgumentException("nomSouche");

                var sageManager = ManagerHelper.Instance.SageManager;

                // The name is passed to the manager as given, with no trimming, so matching
                // follows whatever rule the manager applies.
                return SoucheMapper.Instance.Map(sageManager.Gecomaes.SoucheManager.GetSoucheInterneByName(nomSouche));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public List<SoucheInterne> GetSoucheInterneList()
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;

                // The list is materialised before mapping, as in the achat list, and the result is
                // a List of SoucheInterne.
                return SoucheMapper.Instance.Map(sageManager.Gecomaes.SoucheManager.GetSoucheInterneList().ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public SoucheVente GetSoucheVenteByIndice(int id)
        {
            try
            {
                if (id == 0)
                    ExceptionHelper.Instance.ThrowArgumentException("id");

                var sageManager = ManagerHelper.Instance.SageManager;

                // The value returned by the sales index lookup goes to Map without any check here,
                // so a missing record is handled, if at all, by the mapper.
                return SoucheMapper.Instance.Map(sageManager.Gecomaes.SoucheManager.GetSoucheVenteByIndice(id));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public SoucheVente GetSoucheVenteByName(string nomSouche)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(nomSouche))
                    ExceptionHelper.Instance.ThrowArgumentException("nomSouche");

                var sageManager = ManagerHelper.Instance.SageManager;

                return SoucheMapper.Instance.Map(sageManager.Gecomaes.SoucheManager.GetSoucheVenteByName(nomSouche));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public List<SoucheVente> GetSoucheVenteList()
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;

                // Sales souches follow the same fetch, materialise and map sequence as the other
                // two lists.
                return SoucheMapper.Instance.Map(sageManager.Gecomaes.SoucheManager.GetSoucheVenteList().ToList());
            }
            catch (Exception ex)
            {
                // A fault from listing sales souches goes through the same helper as every other
                // method in this service.
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }
    }
}
