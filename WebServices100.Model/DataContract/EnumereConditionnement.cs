/*
 * Carries an IdConditionnement number and a RefArticle string as a serializable contract, written
 * in that order because of their Order values.
 */
namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Énuméré d'un conditionnement pour un article.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class EnumereConditionnement
    {
        [DataMember(Order = 0)]
        public int IdConditionnement { get; set; }

        [DataMember(Order = 1)]
        public string RefArticle { get; set; }
    }
}
