/*
 * One period in a subscription's history, keyed by Id and tied to its subscription by
 * IdAbonnement. The period's state is an AbonnementEtatPeriodicite.
 */
namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Période de l'historique d'un abonnement.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class AbonnementPeriode
    {
        [DataMember(Order = 0)]
        public int Id { get; set; }

        [DataMember(Order = 1)]
        public int IdAbonnement { get; set; }

        [DataMember(Order = 2)]
        public AbonnementEtatPeriodicite AbonnementEtatPeriodicite { get; set; }
    }
}
