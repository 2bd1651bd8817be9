/*
 * WCF service contract for analytic accounts. It declares operations to page through the accounts,
 * fetch one by plan and account number, query with criteria and ordering, and insert or update. It
 * holds no logic of its own, so the behaviour of each operation comes from whichever class
 * implements it.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using WebServices100.Model.DataContract;

namespace WebServices100.ServiceContracts.ServiceContract
{
    [ServiceContract]
    public interface ICompteAnalytiqueService
    {
        [OperationContract]
        System.Collections.Generic.List<CompteAnalytique> CompteAnalytiques(int pageNumber = 0, int rowsPerPage = 0);

        /// <summary>
        /// This lookup has the same shape as GetCompteAnalytique, but the plan id arrives as a
        /// string rather than a short.
        /// </summary>
        [OperationContract]
        CompteAnalytique CompteAnalytiquesPlan(string IdPlanAnalytique, string compte);

        [OperationContract]
        CompteAnalytique GetCompteAnalytique(short IdPlanAnalytique, string compte);

        /// <summary>
        /// Optional defaults such as null criteria and zero paging apply only to callers compiled
        /// against this interface; clients generated from service metadata must send every value.
        /// </summary>
        [OperationContract]
        System.Collections.Generic.List<CompteAnalytique> GetList(Criteria criteria = null, System.Collections.Generic.List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0);

        [OperationContract]
        CompteAnalytique Insert(CompteAnalytique compteAnalytique, System.Nullable<System.Guid> guidCreateur = null);

        [OperationContract]
        CompteAnalytique Update(CompteAnalytique compteAnalytique);
    }
}
