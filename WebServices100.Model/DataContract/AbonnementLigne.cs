/*
 * Abstract base of subscription lines. The KnownType attributes let DataContractSerializer send
 * and receive the article, text and total kinds wherever an AbonnementLigne is declared. Any
 * further kind would need its own KnownType.
 */
namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Ligne d'abonnement; each line kind crosses WCF as itself.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    [KnownType(typeof(AbonnementLigneArticle))]
    [KnownType(typeof(AbonnementLigneTexte))]
    [KnownType(typeof(AbonnementLigneTotal))]
    public abstract class AbonnementLigne
    {
        [DataMember(Order = 0)]
        public int Id { get; set; }

        [DataMember(Order = 1)]
        public int IdAbonnement { get; set; }

        [DataMember(Order = 2)]
        public ReconductionLigne Reconduction { get; set; }

        [DataMember(Order = 3)]
        public ListInfoLibre InfosLibres { get; set; }
    }
}
