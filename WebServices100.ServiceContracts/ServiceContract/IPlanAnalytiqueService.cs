/*
 * Declares six WCF operations on analytic plans: lookup by index, taken as a short in GetByIndice
 * and as a string in PlanAnalytiquesById, lookup by name under two operation names, and the full
 * list under two operation names.
 */
using System.Collections.Generic;
using System.ServiceModel;
using WebServices100.Model.DataContract;

namespace WebServices100.ServiceContracts.ServiceContract
{
    [ServiceContract]
    public interface IPlanAnalytiqueService
    {
        [OperationContract]
        PlanAnalytique GetByIndice(short indice);

        [OperationContract]
        PlanAnalytique PlanAnalytiquesById(string id);

        [OperationContract]
        PlanAnalytique GetByName(string name);

        [OperationContract]
        PlanAnalytique PlanAnalytiquesName(string name);

        [OperationContract]
        List<PlanAnalytique> GetList();

        [OperationContract]
        List<PlanAnalytique> PlanAnalytiques();
    }
}
