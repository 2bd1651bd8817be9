/*
 * WCF contract exposing a single operation, HaveGescomInstalled, that takes no input and answers
 * with a bool.
 */
using System.ServiceModel;
using WebServices100.Model.DataContract;

namespace WebServices100.ServiceContracts.ServiceContract
{
    [ServiceContract]
    public interface IDatabaseStructureService
    {
        [OperationContract]
        bool HaveGescomInstalled();
    }
}
