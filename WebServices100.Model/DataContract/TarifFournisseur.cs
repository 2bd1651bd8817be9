namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Prix d'achat d'un article (et de ses gammes) chez un fournisseur.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class TarifFournisseur
    {
        [DataMember(Order = 0)]
        public string RefArticle { get; set; }

        [DataMember(Order = 1)]
        public string NumeroTiers { get; set; }

        [DataMember(Order = 2)]
        public int IdGamme1 { get; set; }

        [DataMember(Order = 3)]
        public int IdGamme2 { get; set; }

        [DataMember(Order = 4)]
        public decimal Prix { get; set; }
    }
}
