namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Provenance externe d'une écriture. The code names no member; the members are placeholders.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum ExtProvenanceEcriture
    {
        [EnumMember]
        Aucune = 0,
        [EnumMember]
        Externe = 1
    }
}
