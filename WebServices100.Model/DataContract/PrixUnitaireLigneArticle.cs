namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Prix unitaire d'une ligne d'article et la remise qui s'y applique.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class PrixUnitaireLigneArticle
    {
        [DataMember(Order = 0)]
        public decimal PrixUnitaire { get; set; }

        [DataMember(Order = 1)]
        public TypePrix TypePrix { get; set; }

        [DataMember(Order = 2)]
        public decimal Remise { get; set; }
    }
}
