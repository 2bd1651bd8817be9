namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Ligne analytique d'une écriture, sur une section d'un plan analytique.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class EcritureAnalytique
    {
        [DataMember(Order = 0)]
        public int IdEcriture { get; set; }

        [DataMember(Order = 1)]
        public int IdPlanAnalytique { get; set; }

        [DataMember(Order = 2)]
        public string Section { get; set; }

        [DataMember(Order = 3)]
        public decimal Montant { get; set; }
    }
}
