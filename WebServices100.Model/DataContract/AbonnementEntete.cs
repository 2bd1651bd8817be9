/*
 * Header of one subscription, tied to it by IdAbonnement instead of holding an Abonnement. It
 * carries a LangueSage, the due-date calculation base and free information fields.
 */
namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Entête d'un abonnement.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class AbonnementEntete
    {
        [DataMember(Order = 0)]
        public int IdAbonnement { get; set; }

        [DataMember(Order = 1)]
        public LangueSage Langue { get; set; }

        [DataMember(Order = 2)]
        public AbonnementCalculEcheance BaseCalculEcheances { get; set; }

        [DataMember(Order = 3)]
        public ListInfoLibre InfosLibres { get; set; }
    }
}
