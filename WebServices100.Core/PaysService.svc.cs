/*
 * Returns the country list as service data contracts: the SageManager's PaysManager supplies the
 * records, which are materialised with ToList and mapped by PaysMapper. Any exception goes to
 * ExceptionHelper.ThrowFaultException, and PaysList is a second operation name for the same call.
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
    public class PaysService : ServiceContracts.ServiceContract.IPaysService
    {
        public List<Pays> GetList()
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;
                var pays = sageManager.CommonManager.PaysManager.GetList().ToList();
                return PaysMapper.Instance.Map(pays);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public List<Pays> PaysList()
        {
            return GetList();
        }
    }
}
