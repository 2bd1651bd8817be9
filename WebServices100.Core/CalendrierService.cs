/*
 * Exposes the company's calendars read-only through the service contract. Get parses a text id and
 * hands it to GetCalendrier. Calendriers calls GetList with no criteria and no ordering. Both
 * lookups go through ManagerHelper's shared SageManager, and CalendrierMapper maps the results.
 * Each public method wraps its body so that any exception is passed to
 * ExceptionHelper.ThrowFaultException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WebServices100.Core.Helpers;
using WebServices100.Core.Mappers;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;

namespace WebServices100.Core
{
    /// <summary>
    /// Read-only service for the company's calendars; every failure leaves as a fault through
    /// ExceptionHelper.
    /// </summary>
    public class CalendrierService : ICalendrierService
    {
        public List<Calendrier> Calendriers(int pageNumber = 0, int rowsPerPage = 0)
        {
            return GetList(null, null, pageNumber, rowsPerPage);
        }

        public Calendrier Get(string idCalendrier)
        {
            try
            {
                int id = 0;
                // Text that is not an int, such as "abc" or null, fails here. "12" becomes 12, and
                // "0" parses but is then rejected by GetCalendrier.
                if (!int.TryParse(idCalendrier, out id))
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string>() { "idCalendrier" });

                return GetCalendrier(id);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                // Rethrows the original exception should the helper return, so every path ends in
                // a return or a throw.
                throw;
            }
        }

        public Calendrier GetCalendrier(int idCalendrier)
        {
            try
            {
                // Zero is refused as an id, while negative ids are passed on to the manager.
                if (idCalendrier == 0)
                    ExceptionHelper.Instance.ThrowArgumentException("idCalendrier");

                var sageManager = ManagerHelper.Instance.SageManager;

                return CalendrierMapper.Instance.Map(sageManager.Gecomaes.CalendrierManager.GetCalendrier(idCalendrier));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public List<Calendrier> GetList(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;

                return CalendrierMapper.Instance.Map(sageManager.Gecomaes.CalendrierManager.GetList(CommonMapper.Instance.Map(criteria), CommonMapper.Instance.Map(orders), pageNumber, rowsPerPage).ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }
    }
}
