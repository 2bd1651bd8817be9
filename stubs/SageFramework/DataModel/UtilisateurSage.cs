// Part of the accounting framework stand-in (see SageManager.cs): a user of the company's applications.
using WebServices100.Model.DataContract;

namespace Veldevo.SageFramework.DataModel
{
    public class UtilisateurSage
    {
        public string Nom { get; set; }
        public TypeApplicationSage TypeApplication { get; set; }
        public string MotDePasse { get; set; }
    }
}
