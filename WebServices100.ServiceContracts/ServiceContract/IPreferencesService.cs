/*
 * Exposes the preferences record through two WCF operations that take no parameters and return the
 * same type.
 */
using System.ServiceModel;
using WebServices100.Model.DataContract;

namespace WebServices100.ServiceContracts.ServiceContract
{
    [ServiceContract]
    public interface IPreferencesService
    {
        [OperationContract]
        Preferences GetPreferences();

        [OperationContract]
        Preferences Preferences();
    }
}
