/*
 * Reports the quantity of one article held in one depot. The line is keyed by article reference,
 * depot id and the two range ids.
 */
namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Stock d'un article (et de ses gammes) dans un dépôt.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class StockDepot
    {
        [DataMember(Order = 0)]
        public string RefArticle { get; set; }

        [DataMember(Order = 1)]
        public int IdDepot { get; set; }

        [DataMember(Order = 2)]
        public int IdGamme1 { get; set; }

        [DataMember(Order = 3)]
        public int IdGamme2 { get; set; }

        /// <summary>
        /// Decimal, so fractional quantities pass through as sent.
        /// </summary>
        [DataMember(Order = 4)]
        public decimal Quantite { get; set; }
    }
}
