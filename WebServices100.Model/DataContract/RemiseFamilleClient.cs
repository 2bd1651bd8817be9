namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Remise d'un client sur les articles d'une famille.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class RemiseFamilleClient
    {
        [DataMember(Order = 0)]
        public string CodeFamille { get; set; }

        [DataMember(Order = 1)]
        public string NumeroTiers { get; set; }

        [DataMember(Order = 2)]
        public decimal Remise { get; set; }
    }
}
