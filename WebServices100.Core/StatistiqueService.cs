/*
 * Reads and creates statistic entries through CommonManager.StatistiqueManager, converting in both
 * directions with StatistiqueMapper. Entries can be fetched by index, by name or as a full list.
 * Insert writes the mapped entry and then looks it up again by its Intitule, so the name doubles
 * as the key for reading back a new record. Short aliases delegate to GetList and GetByName, and
 * caught exceptions go to ExceptionHelper.Instance.ThrowFaultException.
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
    public class StatistiqueService : IStatistiqueService
    {
        #region Operations

        /// <summary>
        /// Unlike the other index lookups, there is no range check here, so any int, including 0 or
        /// a negative value, reaches the manager.
        /// </summary>
        public Statistique GetByIndice(int indice)
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;

                return StatistiqueMapper.Instance.Map(sageManager.CommonManager.StatistiqueManager.GetByIndice(indice));
            }
            catch (Exception exception)
            {
                ExceptionHelper.Instance.ThrowFaultException(exception);
                throw;
            }
        }

        /// <summary>
        /// A null, empty or whitespace-only name is rejected inside the try and becomes a fault
        /// through the catch.
        /// </summary>
        public Statistique GetByName(string name)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(name))
                    ExceptionHelper.Instance.ThrowArgumentException(nameof(name));

                var sageManager = ManagerHelper.Instance.SageManager;

                return StatistiqueMapper.Instance.Map(sageManager.CommonManager.StatistiqueManager.GetByName(name));
            }
            catch (Exception exception)
            {
                ExceptionHelper.Instance.ThrowFaultException(exception);
                throw;
            }
        }

        public List<Statistique> GetList()
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;

                return StatistiqueMapper.Instance.Map(sageManager.CommonManager.StatistiqueManager.GetList());
            }
            catch (Exception exception)
            {
                ExceptionHelper.Instance.ThrowFaultException(exception);
                throw;
            }
        }

        /// <summary>
        /// The entry must not be null; guidCreateur is optional and forwarded unchanged.
        /// </summary>
        public Statistique Insert(Statistique statistique, Guid? guidCreateur = null)
        {
            try
            {
                if (statistique == null)
                    ExceptionHelper.Instance.ThrowArgumentException(nameof(statistique));

                var sageManager = ManagerHelper.Instance.SageManager;

                var statisticSageDTO = StatistiqueMapper.Instance.Map(statistique);

                sageManager.CommonManager.StatistiqueManager.Insert(statisticSageDTO, guidCreateur);

                // The name from the mapped object is the only value used to find the inserted
                // entry, so what is returned is whatever GetByName finds for that label.
                var newStatistique = sageManager.CommonManager.StatistiqueManager.GetByName(statisticSageDTO.Intitule);

                return StatistiqueMapper.Instance.Map(newStatistique);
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
        public List<Statistique> Statistique()
        {
            return GetList();
        }

        /// <summary>
        /// Alias of GetByName, so blank labels are rejected there.
        /// </summary>
        public Statistique StatistiqueIntitule(string intitule)
        {
            return GetByName(intitule);
        }
        #endregion
    }
}
