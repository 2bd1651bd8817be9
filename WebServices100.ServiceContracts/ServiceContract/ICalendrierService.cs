/*
 * Declares the WCF operations for calendars: a paged list, a criteria list and a lookup by id in
 * two forms.
 */
using System.Collections.Generic;
using System.ServiceModel;
using WebServices100.Model.DataContract;

namespace WebServices100.ServiceContracts.ServiceContract
{
    [ServiceContract]
    public interface ICalendrierService
    {
        [OperationContract]
        List<Calendrier> Calendriers(int pageNumber = 0, int rowsPerPage = 0);

        /// <summary>
        /// String-id form of GetCalendrier, which takes an int.
        /// </summary>
        [OperationContract]
        Calendrier Get(string idCalendrier);

        [OperationContract]
        Calendrier GetCalendrier(int idCalendrier);

        [OperationContract]
        List<Calendrier> GetList(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0);
    }
}
