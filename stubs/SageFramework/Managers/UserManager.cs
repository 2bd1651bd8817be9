// Part of the accounting framework stand-in (see SageManager.cs): the users of the company's
// applications, checked against the company data; the sign-in itself is not rebuilt.
using System;
using Veldevo.SageFramework.DataModel;
using TypeApplicationSage = WebServices100.Model.DataContract.TypeApplicationSage;

namespace Veldevo.SageFramework.Managers
{
    public class UserManager : StoreManager
    {
        public UserManager(SageStore store) : base(store)
        {
        }

        /// <summary>
        /// The user of the application, or null when the name or the password is wrong.
        /// </summary>
        public UtilisateurSage ConnectUser(TypeApplicationSage typeApplicationSage, string user, string password)
        {
            return Store.Table<UtilisateurSage>().Find(o => o.TypeApplication == typeApplicationSage
                && string.Equals(o.Nom, user, StringComparison.OrdinalIgnoreCase) && (o.MotDePasse ?? string.Empty) == (password ?? string.Empty));
        }

        public void ChangeUserPassword(TypeApplicationSage typeApplicationSage, string user, string oldPassword, string newPassword)
        {
            UtilisateurSage utilisateur = this.ConnectUser(typeApplicationSage, user, oldPassword);
            if (utilisateur == null)
            {
                throw new UnauthorizedAccessException("Utilisateur ou mot de passe incorrect.");
            }
            utilisateur.MotDePasse = newPassword;
        }
    }
}
