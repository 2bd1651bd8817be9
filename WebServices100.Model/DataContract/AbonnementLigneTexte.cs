namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Ligne texte d'un abonnement.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class AbonnementLigneTexte : AbonnementLigne
    {
    }
}
