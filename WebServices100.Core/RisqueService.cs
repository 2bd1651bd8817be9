/*
 * Reads risk entries from CommonManager.RisqueManager and maps them with RisqueMapper, either one
 * entry by a positive short index or the full list. A string alias parses the index first, and all
 * faults go through ExceptionHelper.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using WebServices100.Core.Helpers;
using WebServices100.Core.Mappers;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;

namespace WebServices100.Core
{
    public class RisqueService : IRisqueService
    {
        #region Operations

        /// <summary>
        /// Values below 1 are refused, so 0 or -2 never reach the manager.
        /// </summary>
        public Risque GetByIndice(short indice)
        {
            try
            {
                if (indice < 1)
                    ExceptionHelper.Instance.ThrowArgumentException(nameof(indice));

                var sageManager = ManagerHelper.Instance.SageManager;

                return RisqueMapper.Instance.Map(sageManager.CommonManager.RisqueManager.GetByIndice(indice));
            }
            catch (Exception exception)
            {
                ExceptionHelper.Instance.ThrowFaultException(exception);
                throw;
            }
        }

        /// <summary>
        /// The string must parse as a short: "2" gives 2, while "" or "70000" (beyond 32767) fails
        /// and goes to ThrowInvalidArgumentException. On failure parsedIndice stays 0, which
        /// GetByIndice also refuses.
        /// </summary>
        public Risque RisqueIndice(string indice)
        {
            try
            {
                short parsedIndice;
                if (!short.TryParse(indice, out parsedIndice))
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string>() { nameof(indice) });

                return GetByIndice(parsedIndice);
            }
            catch (Exception exception)
            {
                ExceptionHelper.Instance.ThrowFaultException(exception);
                throw;
            }
        }

        public List<Risque> GetList()
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;

                return RisqueMapper.Instance.Map(sageManager.CommonManager.RisqueManager.GetList());
            }
            catch (Exception exception)
            {
                ExceptionHelper.Instance.ThrowFaultException(exception);
                throw;
            }
        }

        /// <summary>
        /// Alias of GetList.
        /// </summary>
        public List<Risque> Risques()
        {
            return GetList();
        }
        #endregion
    }
}
