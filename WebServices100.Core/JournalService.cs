/*
 * Exposes accounting journals as service operations. Each call reads JournalManager through
 * ManagerHelper.Instance.SageManager.Maestria, maps the result with JournalMapper and routes any
 * exception through ExceptionHelper.ThrowFaultException. JournauxCode and Journaux are shortcuts
 * that delegate to GetJournal and GetList.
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
    public class JournalService: IJournalService
    {
        public Journal GetJournal(string code)
        {
            try
            {
                // A blank code is rejected inside the try, so this argument error is also
                // converted by ThrowFaultException.
                if (string.IsNullOrWhiteSpace(code))
                {
                    ExceptionHelper.Instance.ThrowArgumentException("code");
                }
                var manager = ManagerHelper.Instance.SageManager;
                return JournalMapper.Instance.Map(manager.Maestria.JournalManager.GetJournal(code));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public Journal JournauxCode(string code)
        {
            return GetJournal(code);
        }

        /// <summary>
        /// Criteria and orders may be null and go through CommonMapper as such. Journaux keeps the
        /// caller's paging values but always passes null for both.
        /// </summary>
        public List<Journal> GetList(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            try
            {
                var manager = ManagerHelper.Instance.SageManager;
                return JournalMapper.Instance.Map(manager.Maestria.JournalManager.GetList(CommonMapper.Instance.Map(criteria), CommonMapper.Instance.Map(orders), pageNumber, rowsPerPage).ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public List<Journal> Journaux(int pageNumber = 0, int rowsPerPage = 0)
        {
            return GetList(null, null, pageNumber, rowsPerPage);
        }
    }
}
