/*
 * Data contract holding the parameters of one component of a bill of materials, keyed by article
 * reference.
 */
namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Paramètres d'un composant de nomenclature.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class DetailParametreNomenclature
    {
        [DataMember(Order = 0)]
        public string RefArticle { get; set; }

        /// <summary>
        /// RemiseType1 to RemiseType3 each say independently how their own discount is read:
        /// percentage, amount or per unit.
        /// </summary>
        [DataMember(Order = 1)]
        public RemiseTypeLigne RemiseType1 { get; set; }

        [DataMember(Order = 2)]
        public RemiseTypeLigne RemiseType2 { get; set; }

        [DataMember(Order = 3)]
        public RemiseTypeLigne RemiseType3 { get; set; }

        [DataMember(Order = 4)]
        public ListInfoLibre InfosLibres { get; set; }
    }
}
