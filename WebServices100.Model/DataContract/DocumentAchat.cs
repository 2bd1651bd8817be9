/*
 * Purchase document; both constructors only forward to Document.
 */
namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Document d'achat.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class DocumentAchat : Document
    {
        public DocumentAchat() : base() { }
        /// <summary>
        /// The base constructor derives Domaine from the type given here.
        /// </summary>
        public DocumentAchat(TypeDocument typeDocument) : base(typeDocument) { }
    }
}
