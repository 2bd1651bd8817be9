namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    // Enums of the subscription members whose type the code does not name. As in
    // Enumerations.cs, the members and numeric values are placeholders to be aligned with the
    // data-model twins.

    /// <summary>
    /// Type d'un abonnement : abonnement ou modèle d'abonnement.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum AbonnementType
    {
        [EnumMember]
        Abonnement = 0,
        [EnumMember]
        Modele = 1
    }

    /// <summary>
    /// Type de livraison d'un abonnement.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public enum AbonnementTypeLivraison
    {
        [EnumMember]
        Unique = 0,
        [EnumMember]
        Periodique = 1
    }
}
