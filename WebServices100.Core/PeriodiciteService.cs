/*
 * Reads periodicity entries from CommonManager.PeriodiciteManager and maps them with
 * PeriodiciteMapper, either one entry by a positive short index or the whole list. A string-index
 * alias parses its input before delegating, and faults are routed through ExceptionHelper.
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
    public class PeriodiciteService : IPeriodiciteService
    {
        #region Operations

        /// <summary>
        /// The index must be at least 1; 0 and negative values are rejected before the manager is
        /// called.
        /// </summary>
        public Periodicite GetByIndice(short indice)
        {
            try
            {
                if (indice < 1)
                    ExceptionHelper.Instance.ThrowArgumentException(nameof(indice));

                var sageManager = ManagerHelper.Instance.SageManager;

                return PeriodiciteMapper.Instance.Map(sageManager.CommonManager.PeriodiciteManager.GetByIndice(indice));
            }
            catch (Exception exception)
            {
                ExceptionHelper.Instance.ThrowFaultException(exception);
                throw;
            }
        }

        /// <summary>
        /// Parses the string into a short: "3" gives 3, while "x" or "40000" (above 32767) fails
        /// and raises the invalid-argument path with a one-name list. TryParse leaves parsedIndice
        /// at 0 on failure, and GetByIndice would reject that value too.
        /// </summary>
        public Periodicite PeriodiciteIndice(string indice)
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

        public List<Periodicite> GetList()
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;

                return PeriodiciteMapper.Instance.Map(sageManager.CommonManager.PeriodiciteManager.GetList());
            }
            catch (Exception exception)
            {
                ExceptionHelper.Instance.ThrowFaultException(exception);
                throw;
            }
        }

        /// <summary>
        /// Alias of GetList with no handling of its own.
        /// </summary>
        public List<Periodicite> Periodicites()
        {
            return GetList();
        }
        #endregion
    }
}
