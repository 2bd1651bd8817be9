/*
 * Holds an int Id and an Intitule string in that serialized order. A missing element leaves 0 or
 * null, because neither member is marked required.
 */
namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Motif de résiliation d'un abonnement.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class MotifResiliation
    {
        [DataMember(Order = 0)]
        public int Id { get; set; }

        [DataMember(Order = 1)]
        public string Intitule { get; set; }
    }
}
