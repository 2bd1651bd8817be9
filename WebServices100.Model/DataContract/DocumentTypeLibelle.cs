/*
 * Data contract pairing a TypeDocument value with its display label.
 */
namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Libellé d'un type de document.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class DocumentTypeLibelle
    {
        [DataMember(Order = 0)]
        public TypeDocument TypeDocument { get; set; }

        /// <summary>
        /// The label is plain text that arrives from the service alongside the enum value.
        /// </summary>
        [DataMember(Order = 1)]
        public string Libelle { get; set; }
    }
}
