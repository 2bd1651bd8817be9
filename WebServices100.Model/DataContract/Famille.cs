/*
 * Serializable contract of a family's Code, Intitule and TypeFamille, written in that order. An
 * element missing from incoming XML leaves null or the enum's default.
 */
namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Famille d'articles.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class Famille
    {
        [DataMember(Order = 0)]
        public string Code { get; set; }

        [DataMember(Order = 1)]
        public string Intitule { get; set; }

        [DataMember(Order = 2)]
        public TypeFamille TypeFamille { get; set; }
    }
}
