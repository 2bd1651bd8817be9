/*
 * DataContractSerializer writes the base members Id, IdAbonnement, Reconduction and InfosLibres
 * first. The Order values here restart at 0 and only rank members within this class, after those
 * four.
 */
namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Ligne article d'un abonnement.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class AbonnementLigneArticle : AbonnementLigne
    {
        [DataMember(Order = 0)]
        public TypePrix LigneTTC { get; set; }

        [DataMember(Order = 1)]
        public PeriodiciteLigne Periodicite { get; set; }

        [DataMember(Order = 2)]
        public AbonnementProrataLigne Prorata { get; set; }

        [DataMember(Order = 3)]
        public AbonnementTypeRemise RemiseType1 { get; set; }

        [DataMember(Order = 4)]
        public AbonnementTypeRemise RemiseType2 { get; set; }

        [DataMember(Order = 5)]
        public AbonnementTypeRemise RemiseType3 { get; set; }
    }
}
