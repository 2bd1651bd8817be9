/*
 * Data contract for a person at a bank, linked to the bank by number rather than by an embedded
 * object.
 */
namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Contact d'une banque.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class ContactBanque
    {
        [DataMember(Order = 0)]
        public int Id { get; set; }

        /// <summary>
        /// The bank is referenced by its integer id, so the Banque object itself is never sent with
        /// the contact.
        /// </summary>
        [DataMember(Order = 1)]
        public int IdBanque { get; set; }

        [DataMember(Order = 2)]
        public Civilite Civilite { get; set; }

        [DataMember(Order = 3)]
        public string Nom { get; set; }

        [DataMember(Order = 4)]
        public string Prenom { get; set; }
    }
}
