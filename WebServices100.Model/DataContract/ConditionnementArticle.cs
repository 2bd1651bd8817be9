/*
 * Data contract that identifies an article's packaging only by the article reference string.
 */
namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Conditionnement d'un article.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class ConditionnementArticle
    {
        [DataMember(Order = 0)]
        public string RefArticle { get; set; }
    }
}
