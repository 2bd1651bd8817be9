/*
 * Implements the user contract by forwarding password checks, password changes and connections
 * unchanged to a channel of the same contract, which the constructor obtains from
 * ClientHelper.Instance.CreateChannel.
 */
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;

namespace WebServices100.Proxy
{
    public class UserService : IUserService
    {
        private IUserService channel;

        public UserService()
        {
            channel = ClientHelper.Instance.CreateChannel<IUserService>();
        }

        public UserService(string adresse)
        {
            channel = ClientHelper.Instance.CreateChannel<IUserService>(adresse);
        }

        public UserService(string adresse, string token)
        {
            channel = ClientHelper.Instance.CreateChannel<IUserService>(adresse, token);
        }

        /// <summary>
        /// User name and password are forwarded exactly as given; this class neither transforms nor
        /// stores them.
        /// </summary>
        public bool CheckUserPassword(TypeApplicationSage typeApplicationSage, string user, string password)
        {
            return channel.CheckUserPassword(typeApplicationSage, user, password);
        }

        /// <summary>
        /// Returns nothing, so the only way a failure reaches the caller is an exception from the
        /// channel, which is not caught here.
        /// </summary>
        public void ChangeUserPassword(TypeApplicationSage typeApplicationSage, string user, string oldPassword, string newPassword)
        {
            channel.ChangeUserPassword(typeApplicationSage, user, oldPassword, newPassword);
        }

        /// <summary>
        /// Returns the UtilisateurSage the channel produces, or null if the channel returns null.
        /// </summary>
        public UtilisateurSage ConnectUser(TypeApplicationSage typeApplicationSage, string user, string password)
        {
            return channel.ConnectUser(typeApplicationSage, user, password);
        }
    }
}
