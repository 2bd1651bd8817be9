/*
 * Names a user together with the application type that user belongs to, serialized in that order.
 */
namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Utilisateur d'une application de la société.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class UtilisateurSage
    {
        [DataMember(Order = 0)]
        public string Nom { get; set; }

        [DataMember(Order = 1)]
        public TypeApplicationSage TypeApplication { get; set; }
    }
}
