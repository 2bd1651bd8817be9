namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Lot ou numéro de série d'un article en stock.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class LotSerie
    {
        [DataMember(Order = 0)]
        public string RefArticle { get; set; }

        [DataMember(Order = 1)]
        public int IdDepot { get; set; }

        [DataMember(Order = 2)]
        public TypeMouvement TypeMouvement { get; set; }

        [DataMember(Order = 3)]
        public decimal Quantite { get; set; }
    }
}
