namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Adresse de livraison d'un tiers.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class AdresseLivraison
    {
    }
}
