/*
 * Gives read-only access to ModeExpedition records held by the Gecomaes ModeExpeditionManager,
 * converting results with LivraisonMapper. Lookups go by short indice, by name, or for the whole
 * list. The ModesExpedition members forward to these; ModesExpeditionIndice parses its text into a
 * short first. Each path sends exceptions to ExceptionHelper.ThrowFaultException and then
 * rethrows.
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
    public class ModeExpeditionService : IModeExpeditionService
    {
        #region GET

        public ModeExpedition GetByIndice(short indice)
        {
            try
            {
                // There is no range check: any short, including 0 and negatives, goes straight to
                // the manager.
                var manager = ManagerHelper.Instance.SageManager;

                return LivraisonMapper.Instance.Map(manager.Gecomaes.ModeExpeditionManager.GetByIndice(indice));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public ModeExpedition GetByName(string name)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(name))
                {
                    ExceptionHelper.Instance.ThrowArgumentException("name");
                }

                var manager = ManagerHelper.Instance.SageManager;

                return LivraisonMapper.Instance.Map(manager.Gecomaes.ModeExpeditionManager.GetByName(name));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public List<ModeExpedition> GetList()
        {
            try
            {
                var manager = ManagerHelper.Instance.SageManager;

                // The list has no paging or filter, and the whole result is materialised inside
                // the try so that enumeration errors are converted too.
                return LivraisonMapper.Instance.Map(manager.Gecomaes.ModeExpeditionManager.GetList().ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public List<ModeExpedition> ModesExpedition()
        {
            return this.GetList();
        }

        public ModeExpedition ModesExpeditionIndice(string indice)
        {
            try
            {
                short idIndice = 0;
                // "3" parses to 3; non-numeric text, or a value outside -32768..32767, fails and
                // leaves idIndice at 0.
                if(!short.TryParse(indice,out idIndice))
                {
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string>() { "indice" });
                }

                // Errors from GetByIndice reach ThrowFaultException there and once more in this
                // method's catch.
                return this.GetByIndice(idIndice);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public ModeExpedition ModesExpeditionName(string name)
        {
            // Alias with no try of its own; the name check happens in GetByName.
            return this.GetByName(name);
        }

        #endregion
    }
}
