/*
 * Abstract base shared by every kind of third party. The KnownType attributes let the serializer
 * send or accept a Client, Fournisseur, Salarie or AutresTiers wherever a Tiers is declared. A new
 * subclass needs its own KnownType entry here before it can pass through.
 */
namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Tiers (client, fournisseur, salarié ou autre tiers).
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    [KnownType(typeof(Client))]
    [KnownType(typeof(Fournisseur))]
    [KnownType(typeof(Salarie))]
    [KnownType(typeof(AutresTiers))]
    public abstract class Tiers
    {
        /// <summary>
        /// The third-party number is the string key the services take as numeroTiers.
        /// </summary>
        [DataMember(Order = 0)]
        public string NumeroTiers { get; set; }

        [DataMember(Order = 1)]
        public string Intitule { get; set; }

        [DataMember(Order = 2)]
        public LangueSage Langue { get; set; }

        [DataMember(Order = 3)]
        public ModeControleEnCours ModeControleEnCours { get; set; }

        [DataMember(Order = 4)]
        public ListInfoLibre InfosLibres { get; set; }
    }
}
