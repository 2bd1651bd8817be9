namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Champ d'un document modifié par UpdateChampsDocument.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum ChampsDocumentUpdate
    {
        [EnumMember]
        Reference = 0,
        [EnumMember]
        Statut = 1,
        [EnumMember]
        StatutMotifDevis = 2
    }
}
