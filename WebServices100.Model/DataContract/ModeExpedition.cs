/*
 * Serializable description of a shipping mode: a short Id, an Intitule, and the flags and enums
 * for its frais and franco handling, written in Order 0 to 6.
 */
namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Mode d'expédition et ses frais de port.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class ModeExpedition
    {
        /// <summary>
        /// Because Id is a short, only values from -32768 to 32767 can be carried.
        /// </summary>
        [DataMember(Order = 0)]
        public short Id { get; set; }

        [DataMember(Order = 1)]
        public string Intitule { get; set; }

        [DataMember(Order = 2)]
        public bool EstTypeLigneFrais { get; set; }

        [DataMember(Order = 3)]
        public TypeFrancoModeExpedition TypeFranco { get; set; }

        [DataMember(Order = 4)]
        public bool EstTypeLigneFranco { get; set; }

        [DataMember(Order = 5)]
        public TypeFraisModeExpedition TypeFrais { get; set; }

        [DataMember(Order = 6)]
        public TypePrix TypeCalcul { get; set; }
    }
}
