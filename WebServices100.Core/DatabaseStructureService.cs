/*
 * Answers HaveGescomInstalled for the company database by asking the shared SageManager's
 * DatabaseStructureManager. Any exception goes to ExceptionHelper.ThrowFaultException, followed by
 * a bare rethrow in case the helper returns.
 */
using System;
using WebServices100.Core.Helpers;
using WebServices100.ServiceContracts.ServiceContract;

namespace WebServices100.Core
{
    /// <summary>
    /// Tells what the company's database holds; failures leave as faults through ExceptionHelper.
    /// </summary>
    public class DatabaseStructureService : IDatabaseStructureService
    {
        public bool HaveGescomInstalled()
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;

                return sageManager.CommonManager.DatabaseStructureManager.HaveGescomInstalled();
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }
    }
}
