/*
 * A bank of a third party, linked by NumeroTiers. EstPrincipale flags the principal one, and
 * Structure holds a StructureCompteBancaire value.
 */
namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Banque d'un tiers.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class BanqueTiers
    {
        [DataMember(Order = 0)]
        public int Id { get; set; }

        [DataMember(Order = 1)]
        public string NumeroTiers { get; set; }

        [DataMember(Order = 2)]
        public bool EstPrincipale { get; set; }

        [DataMember(Order = 3)]
        public StructureCompteBancaire Structure { get; set; }
    }
}
