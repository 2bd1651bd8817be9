namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Mode d'expédition.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class ModeExpedition
    {
        [DataMember(Order = 0)]
        public bool EstTypeLigneFrais { get; set; }

        [DataMember(Order = 1)]
        public TypeFrancoModeExpedition TypeFranco { get; set; }

        [DataMember(Order = 2)]
        public bool EstTypeLigneFranco { get; set; }

        [DataMember(Order = 3)]
        public TypeFraisModeExpedition TypeFrais { get; set; }

        [DataMember(Order = 4)]
        public int TypeCalcul { get; set; }
    }
}
