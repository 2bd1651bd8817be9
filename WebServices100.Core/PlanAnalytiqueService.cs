/*
 * Exposes analytic plans (PlanAnalytique) by index, by name or as a full list. They are read from
 * PlanAnalytiqueManager through ManagerHelper.Instance.SageManager.Maestria and mapped with
 * PlanAnalytiqueMapper. Each typed method routes exceptions through
 * ExceptionHelper.ThrowFaultException, and the text-based methods parse or forward their input to
 * the typed ones.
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
    public class PlanAnalytiqueService : IPlanAnalytiqueService
    {
        /// <summary>
        /// No range check on the index. PlanAnalytiquesById is the text entry point, and it parses
        /// into a short first.
        /// </summary>
        public PlanAnalytique GetByIndice(short indice)
        {
            try
            {
                var manager = ManagerHelper.Instance.SageManager;
                return PlanAnalytiqueMapper.Instance.Map(manager.Maestria.PlanAnalytiqueManager.GetByIndice(indice));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public PlanAnalytique PlanAnalytiquesById(string id)
        {
            try
            {
                short i = 0;
                // "40000" exceeds the short limit of 32767, so it fails here like non-numeric text
                // and yields an invalid-argument error naming id.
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

        public PlanAnalytique GetByName(string name)
        {
            try
            {
                // A blank or whitespace-only name is rejected inside the try, so the argument
                // error is also converted by ThrowFaultException.
                if (string.IsNullOrWhiteSpace(name))
                {
                    ExceptionHelper.Instance.ThrowArgumentException("name");
                }
                var manager = ManagerHelper.Instance.SageManager;
                return PlanAnalytiqueMapper.Instance.Map(manager.Maestria.PlanAnalytiqueManager.GetByName(name));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public PlanAnalytique PlanAnalytiquesName(string name)
        {
            return GetByName(name);
        }

        public List<PlanAnalytique> GetList()
        {
            try
            {
                var manager = ManagerHelper.Instance.SageManager;
                // ToList enumerates the manager's full list inside the try, so enumeration errors
                // are caught and converted here.
                return PlanAnalytiqueMapper.Instance.Map(manager.Maestria.PlanAnalytiqueManager.GetList().ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public List<PlanAnalytique> PlanAnalytiques()
        {
            return GetList();
        }
    }
}
