/*
 * Data contract for one accounting entry of a journal piece. It carries a posting side and an
 * amount, optional free fields and its analytic breakdown as a list of EcritureAnalytique, each of
 * which names a plan and a section and has its own amount. The DataMember Order values fix the
 * element order on the wire.
 */
namespace WebServices100.Model.DataContract
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Écriture comptable d'une pièce d'un journal.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class Ecriture
    {
        [DataMember(Order = 0)]
        public int Id { get; set; }

        [DataMember(Order = 1)]
        public string CodeJournal { get; set; }

        [DataMember(Order = 2)]
        public DateTime Date { get; set; }

        [DataMember(Order = 3)]
        public string NumeroPiece { get; set; }

        [DataMember(Order = 4)]
        public string CompteGeneral { get; set; }

        [DataMember(Order = 5)]
        public string NumeroTiers { get; set; }

        [DataMember(Order = 6)]
        public string Libelle { get; set; }

        [DataMember(Order = 7)]
        public SensEcriture Sens { get; set; }

        [DataMember(Order = 8)]
        public decimal Montant { get; set; }

        [DataMember(Order = 9)]
        public string Lettrage { get; set; }

        [DataMember(Order = 10)]
        public CessionCreanceEcriture CessionCreance { get; set; }

        [DataMember(Order = 11)]
        public ExtProvenanceEcriture ExtProvenance { get; set; }

        [DataMember(Order = 12)]
        public ListInfoLibre InfosLibres { get; set; }

        /// <summary>
        /// Each analytic line also carries its own IdEcriture, which is set separately from this
        /// list.
        /// </summary>
        [DataMember(Order = 13)]
        public List<EcritureAnalytique> EcrituresAnalytiques { get; set; }
    }
}
