/*
 * Joins the article named by RefArticle with one value id from each of its first and second
 * gammes.
 */
namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Combinaison des gammes 1 et 2 d'un article.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class CombinaisonGammeArticle
    {
        [DataMember(Order = 0)]
        public string RefArticle { get; set; }

        [DataMember(Order = 1)]
        public int IdGamme1 { get; set; }

        [DataMember(Order = 2)]
        public int IdGamme2 { get; set; }
    }
}
