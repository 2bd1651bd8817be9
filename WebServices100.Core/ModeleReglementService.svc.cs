/*
 * Exposes payment-model lookups (by index, by name, or the whole list) as service operations. Each
 * one fetches the shared SageManager from ManagerHelper, asks its ModeleReglementManager for the
 * records and converts the result with ModeleReglementMapper into the data-contract type. Every
 * failure, argument checks included, is caught and handed to ExceptionHelper.ThrowFaultException.
 * The string-taking and parameterless operations only parse their input or forward to the typed
 * GetByIndice, GetByName and GetList.
 */
using Veldevo.SageFramework.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using WebServices100.Core.Helpers;
using WebServices100.Core.Mappers;
using WebServices100.Model.DataContract;

namespace WebServices100.Core
{
    public class ModeleReglementService : ServiceContracts.ServiceContract.IModeleReglementService
    {
        public ModeleReglement GetByIndice(Int32 indice)
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;
                var modeleReglement = sageManager.CommonManager.ModeleReglementManager.GetByIndice(indice);
                return ModeleReglementMapper.Instance.Map(modeleReglement);
            }
            catch (Exception ex)
            {
                // If the helper returns, the bare throw rethrows the original exception. It also
                // gives the method an ending on every path without a return value.
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public ModeleReglement ModelesReglementIndice(string indice)
        {
            try
            {
                Int32 idx;
                // Text that is not a whole number in Int32 range, e.g. "12a" or "3000000000",
                // raises the argument error, while "7" gives 7. The error is thrown inside the
                // try, so it also goes through ThrowFaultException.
                if (Int32.TryParse(indice, out idx) == false) ExceptionHelper.Instance.ThrowArgumentException("indice");
                return GetByIndice(idx);
            }
            catch (Exception ex)
            {
                // Exceptions from GetByIndice have already been through that method's own handler,
                // so they pass through ThrowFaultException a second time here.
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public ModeleReglement GetByName(string name)
        {
            try
            {
                // A null, empty or whitespace-only name is rejected before the manager is queried.
                if (string.IsNullOrWhiteSpace(name)) ExceptionHelper.Instance.ThrowArgumentException("name");
                var sageManager = ManagerHelper.Instance.SageManager;
                var modeleReglement = sageManager.CommonManager.ModeleReglementManager.GetByName(name);
                return ModeleReglementMapper.Instance.Map(modeleReglement);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public ModeleReglement ModelesReglementName(string name)
        {
            return GetByName(name);
        }

        public List<ModeleReglement> GetList()
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;
                var modelesReglement = sageManager.CommonManager.ModeleReglementManager.GetList().ToList();
                return ModeleReglementMapper.Instance.Map(modelesReglement);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public List<ModeleReglement> ModelesReglement()
        {
            return GetList();
        }
    }
}
