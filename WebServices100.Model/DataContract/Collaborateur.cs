/*
 * Collaborator keyed by an int Id, with the surname (Nom) and first name (Prenom) as separate
 * members.
 */
namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Collaborateur (représentant, acheteur...).
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class Collaborateur
    {
        [DataMember(Order = 0)]
        public int Id { get; set; }

        [DataMember(Order = 1)]
        public string Nom { get; set; }

        [DataMember(Order = 2)]
        public string Prenom { get; set; }
    }
}
