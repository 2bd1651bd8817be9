/*
 * Internal document; both constructors only forward to Document.
 */
namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Document interne.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class DocumentInterne : Document
    {
        public DocumentInterne() : base() { }
        /// <summary>
        /// The base constructor derives Domaine from the type given here.
        /// </summary>
        public DocumentInterne(TypeDocument typeDocument) : base(typeDocument) { }
    }
}
