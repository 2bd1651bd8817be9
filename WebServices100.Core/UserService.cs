/*
 * Checks credentials, changes passwords and opens user sessions for a given application type
 * through SageManager.UserManager. Every operation first rejects a blank user name inside its try
 * block. Manager results are either reduced to a boolean or mapped by UtilisateurSageMapper, and
 * caught exceptions are handed to ExceptionHelper.Instance.ThrowFaultException.
 */
using System;
using System.ServiceModel;
using WebServices100.Core.Helpers;
using WebServices100.Core.Mappers;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;

namespace WebServices100.Core
{
    public class UserService : IUserService
    {
        #region Operatoins

        /// <summary>
        /// Uses the same manager ConnectUser call as ConnectUser below. A non-null result gives
        /// true and null gives false. Only the user name is checked; the password is forwarded as
        /// given, even when null or empty.
        /// </summary>
        public bool CheckUserPassword(TypeApplicationSage typeApplicationSage, string user, string password)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(user))
                    ExceptionHelper.Instance.ThrowArgumentException(nameof(user));

                return ManagerHelper.Instance.SageManager.UserManager.ConnectUser(typeApplicationSage, user, password) == null ? false : true;
            }
            catch (Exception exception)
            {
                ExceptionHelper.Instance.ThrowFaultException(exception);
                throw;
            }
        }

        /// <summary>
        /// Returns nothing, so success is simply the absence of an exception. Neither password is
        /// checked here.
        /// </summary>
        public void ChangeUserPassword(TypeApplicationSage typeApplicationSage, string user, string oldPassword, string newPassword)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(user))
                    ExceptionHelper.Instance.ThrowArgumentException(nameof(user));

                ManagerHelper.Instance.SageManager.UserManager.ChangeUserPassword(typeApplicationSage, user, oldPassword, newPassword);
            }
            catch (Exception exception)
            {
                ExceptionHelper.Instance.ThrowFaultException(exception);
                throw;
            }
        }

        /// <summary>
        /// Same manager call as CheckUserPassword, but the result is mapped into a UtilisateurSage
        /// instead of being reduced to true or false.
        /// </summary>
        public UtilisateurSage ConnectUser(TypeApplicationSage typeApplicationSage, string user, string password)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(user))
                    ExceptionHelper.Instance.ThrowArgumentException(nameof(user));

                var sageManager = ManagerHelper.Instance.SageManager;

                return UtilisateurSageMapper.Instance.Map(sageManager.UserManager.ConnectUser(typeApplicationSage, user, password));
            }
            catch (Exception exception)
            {
                ExceptionHelper.Instance.ThrowFaultException(exception);
                throw;
            }
        }
        #endregion
    }
}
