/*
 * Returns the preferences from CommonManager.PreferencesManager, converted by PreferencesMapper,
 * with caught exceptions passed to ExceptionHelper.Instance.ThrowFaultException.
 */
using System;
using System.ServiceModel;
using WebServices100.Core.Helpers;
using WebServices100.Core.Mappers;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;


namespace WebServices100.Core
{
    public class PreferencesService : IPreferencesService
    {
        #region Operations
        public Preferences GetPreferences()
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;

                return PreferencesMapper.Instance.Map(sageManager.CommonManager.PreferencesManager.GetPreferences());
            }
            catch (Exception exception)
            {
                ExceptionHelper.Instance.ThrowFaultException(exception);
                throw;
            }
        }

        /// <summary>
        /// Parameterless alias; any fault comes from GetPreferences's catch.
        /// </summary>
        public Preferences Preferences()
        {
            return GetPreferences();
        }
        #endregion
    }
}
