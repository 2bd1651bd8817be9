/*
 * Carries a third party's risk code: a short identifier, its label and the action tied to it. The
 * DataMember Order values fix the serialized element sequence.
 */
namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Code risque d'un tiers.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class Risque
    {
        [DataMember(Order = 0)]
        public short Id { get; set; }

        [DataMember(Order = 1)]
        public string Intitule { get; set; }

        [DataMember(Order = 2)]
        public ActionRisque Action { get; set; }
    }
}
