/*
 * Declares WCF lookups of taxes by code or by int id, each with a companion taking a string, and a
 * list that is filtered, ordered and paged in GetList but only paged in Taxes.
 */
using System.Collections.Generic;
using System.ServiceModel;
using WebServices100.Model.DataContract;

namespace WebServices100.ServiceContracts.ServiceContract
{
    [ServiceContract]
    public interface ITaxeService
    {
        [OperationContract]
        Taxe GetByCode(string code);

        [OperationContract]
        Taxe GetById(int id);

        [OperationContract]
        Taxe TaxesById(string id);

        [OperationContract]
        Taxe TaxesByCode(string code);

        [OperationContract]
        List<Taxe> GetList(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0);

        [OperationContract]
        List<Taxe> Taxes(int pageNumber = 0, int rowsPerPage = 0);
    }
}
