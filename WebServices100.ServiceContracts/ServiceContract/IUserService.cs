/*
 * Declares three WCF operations that take an application kind, a user name and a password: one
 * checks the password, one changes it and returns nothing, and one connects and returns the user
 * record.
 */
using System.ServiceModel;
using WebServices100.Model.DataContract;

namespace WebServices100.ServiceContracts.ServiceContract
{
    [ServiceContract]
    public interface IUserService
    {
        [OperationContract]
        bool CheckUserPassword(TypeApplicationSage typeApplicationSage, string user, string password);

        [OperationContract]
        void ChangeUserPassword(TypeApplicationSage typeApplicationSage, string user, string oldPassword, string newPassword);

        [OperationContract]
        UtilisateurSage ConnectUser(TypeApplicationSage typeApplicationSage, string user, string password);
    }
}
