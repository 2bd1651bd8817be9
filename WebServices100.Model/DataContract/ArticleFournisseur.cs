/*
 * Links an article to a supplier by two string keys, RefArticle and NumeroTiers, instead of object
 * references. It also holds the pricing type and the discount type.
 */
namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Fournisseur d'un article.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class ArticleFournisseur
    {
        [DataMember(Order = 0)]
        public string RefArticle { get; set; }

        [DataMember(Order = 1)]
        public string NumeroTiers { get; set; }

        [DataMember(Order = 2)]
        public TypeTarificationFournisseur TypeTarification { get; set; }

        [DataMember(Order = 3)]
        public TypeRemise TypeRemise { get; set; }
    }
}
