/*
 * Reports stock one level finer than a depot line. The key adds a location id within the depot,
 * and the line also carries that location's type.
 */
namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Stock d'un article dans un emplacement de dépôt.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class StockEmplacement
    {
        [DataMember(Order = 0)]
        public string RefArticle { get; set; }

        [DataMember(Order = 1)]
        public int IdDepot { get; set; }

        [DataMember(Order = 2)]
        public int IdEmplacement { get; set; }

        [DataMember(Order = 3)]
        public int IdGamme1 { get; set; }

        [DataMember(Order = 4)]
        public int IdGamme2 { get; set; }

        /// <summary>
        /// Serialized between the range ids and the quantity, as its Order value 5 places it.
        /// </summary>
        [DataMember(Order = 5)]
        public TypeEmplacement TypeEmplacement { get; set; }

        [DataMember(Order = 6)]
        public decimal Quantite { get; set; }
    }
}
