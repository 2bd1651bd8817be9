/*
 * Exposes payment modes (ModeReglement) by index, by name or as a full list. They are read from
 * ModeReglementManager through ManagerHelper.Instance.SageManager.Maestria and mapped with
 * ModeReglementMapper. Each typed method wraps its manager call in a try whose catch passes the
 * exception to ExceptionHelper.ThrowFaultException. The text-based methods parse or forward their
 * input and delegate to GetByIndice, GetByName or GetList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Veldevo.SageFramework.Common;
using WebServices100.Core.Helpers;
using WebServices100.Core.Mappers;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;

namespace WebServices100.Core
{
    public class ModeReglementService : IModeReglementService
    {
        /// <summary>
        /// The index is not range-checked here; any short value reaches the manager.
        /// </summary>
        public ModeReglement GetByIndice(short indice)
        {
            try
            {
                var manager = ManagerHelper.Instance.SageManager;
                return ModeReglementMapper.Instance.Map(manager.Maestria.ModeReglementManager.GetByIndice(indice));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public ModeReglement GetByName(string name)
        {
            try
            {
                // Only the name is validated, and whitespace-only text counts as missing.
                if (string.IsNullOrWhiteSpace(name))
                {
                    ExceptionHelper.Instance.ThrowArgumentException("name");
                }
                var manager = ManagerHelper.Instance.SageManager;
                return ModeReglementMapper.Instance.Map(manager.Maestria.ModeReglementManager.GetByName(name));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public List<ModeReglement> GetList()
        {
            try
            {
                var manager = ManagerHelper.Instance.SageManager;
                // ToList enumerates the manager's result inside the try, so errors raised while
                // reading it are converted here.
                return ModeReglementMapper.Instance.Map(manager.Maestria.ModeReglementManager.GetList().ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public List<ModeReglement> ModeReglements()
        {
            return GetList();
        }

        public ModeReglement ModeReglementsById(string id)
        {
            try
            {
                short i = 0;
                // Parsing as short limits ids to -32768 through 32767, so "40000" fails like "abc"
                // and raises the invalid-argument error. Errors from GetByIndice pass through
                // ThrowFaultException twice, once in its own catch and again here.
                if (!short.TryParse(id, out i))
                {
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string>() { "id" });
                }
                return GetByIndice(i);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public ModeReglement ModeReglementsName(string name)
        {
            return GetByName(name);
        }
    }
}
