namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Paramètres de l'ajout d'un abonnement; the code reads none of its members.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class ParametresInsertAbonnement
    {
    }
}
