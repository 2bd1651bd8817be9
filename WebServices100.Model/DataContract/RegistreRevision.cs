namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Ligne du registre de révision. Une ligne appartient à une écriture, dont elle porte le
    /// numéro (Id), par lequel le service la lit et la supprime.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class RegistreRevision
    {
        [DataMember(Order = 0)]
        public int Id { get; set; }

        [DataMember(Order = 1)]
        public string Commentaire { get; set; }
    }
}
