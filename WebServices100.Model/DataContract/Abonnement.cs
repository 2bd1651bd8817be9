/*
 * Data contract for a subscription's Id, its NumeroTiers and seventeen enum settings. The Order
 * values, from 0 to 18, fix the element order that DataContractSerializer writes and expects.
 */
namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Abonnement (ou modèle d'abonnement) d'un tiers.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class Abonnement
    {
        /// <summary>
        /// Order is part of the wire format. A new member should take the next number, 19, because
        /// renumbering changes the element order that clients expect.
        /// </summary>
        [DataMember(Order = 0)]
        public int Id { get; set; }

        [DataMember(Order = 1)]
        public string NumeroTiers { get; set; }

        [DataMember(Order = 2)]
        public AbonnementType AbonnementType { get; set; }

        [DataMember(Order = 3)]
        public AbonnementTypeTiers AbonnementTypeTiers { get; set; }

        [DataMember(Order = 4)]
        public AbonnementSourceGeneration SourceCategorieComptable { get; set; }

        /// <summary>
        /// SourceContact is the only Source member typed AbonnementSourceContact. The other eight
        /// share AbonnementSourceGeneration.
        /// </summary>
        [DataMember(Order = 5)]
        public AbonnementSourceContact SourceContact { get; set; }

        [DataMember(Order = 6)]
        public AbonnementSourceGeneration SourceDepot { get; set; }

        [DataMember(Order = 7)]
        public AbonnementSourceGeneration SourceEcheance { get; set; }

        [DataMember(Order = 8)]
        public AbonnementSourceGeneration SourceEntete { get; set; }

        [DataMember(Order = 9)]
        public AbonnementSourceGeneration SourceEscompte { get; set; }

        [DataMember(Order = 10)]
        public AbonnementSourceGeneration SourceRemise { get; set; }

        [DataMember(Order = 11)]
        public AbonnementSourceGeneration SourceRepresentant { get; set; }

        [DataMember(Order = 12)]
        public AbonnementSourceGeneration SourceTarif { get; set; }

        [DataMember(Order = 13)]
        public AbonnementDureeDelaiPreavis TypeDelaiPreavis { get; set; }

        [DataMember(Order = 14)]
        public AbonnementTypeDuree TypeDureeAbonnement { get; set; }

        [DataMember(Order = 15)]
        public AbonnementDateReference TypeGeneration { get; set; }

        [DataMember(Order = 16)]
        public AbonnementTypeLivraison TypeLivraison { get; set; }

        [DataMember(Order = 17)]
        public AbonnementTypePeriodicite TypePeriodicite { get; set; }

        [DataMember(Order = 18)]
        public AbonnementReconduction TypeReconduction { get; set; }
    }
}
