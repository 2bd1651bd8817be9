/*
 * Serializable pair of an int Id and an Intitule string. Neither member is required, so absent
 * elements deserialize as 0 and null.
 */
namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Motif de perte d'un devis.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class MotifPerteDevis
    {
        [DataMember(Order = 0)]
        public int Id { get; set; }

        [DataMember(Order = 1)]
        public string Intitule { get; set; }
    }
}
