/*
 * Stock document; both constructors only forward to Document.
 */
namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Document de stock.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class DocumentStock : Document
    {
        public DocumentStock() : base() { }
        /// <summary>
        /// The base constructor derives Domaine from the type given here.
        /// </summary>
        public DocumentStock(TypeDocument typeDocument) : base(typeDocument) { }
    }
}
