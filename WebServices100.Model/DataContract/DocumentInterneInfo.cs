/*
 * Data contract describing one internal document type: its type value, its label and its stock
 * movement.
 */
namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Paramètres d'un type de document interne.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class DocumentInterneInfo
    {
        [DataMember(Order = 0)]
        public TypeDocument TypeDocument { get; set; }

        [DataMember(Order = 1)]
        public string Intitule { get; set; }

        /// <summary>
        /// Tells whether documents of this type bring stock in, take it out or leave it unchanged.
        /// </summary>
        [DataMember(Order = 2)]
        public TypeMouvementStockDocInterne TypeMouvementStockDocInterne { get; set; }
    }
}
