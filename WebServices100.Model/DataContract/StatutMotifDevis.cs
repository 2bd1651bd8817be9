namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Statut d'un devis avec son motif de perte, valeur de UpdateChampsDocument.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class StatutMotifDevis
    {
        [DataMember(Order = 0)]
        public StatutDocument StatutDocument { get; set; }

        [DataMember(Order = 1)]
        public int IdMotifPerteDevis { get; set; }
    }
}
