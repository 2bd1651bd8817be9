/*
 * Extends the Tiers contract with two JoursCochable members. The serializer writes the Tiers
 * members first, then JoursCommande and JoursLivraison.
 */
namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Fournisseur.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class Fournisseur : Tiers
    {
        [DataMember(Order = 5)]
        public JoursCochable JoursCommande { get; set; }

        [DataMember(Order = 6)]
        public JoursCochable JoursLivraison { get; set; }
    }
}
