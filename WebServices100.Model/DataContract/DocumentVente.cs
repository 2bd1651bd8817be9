/*
 * Sales document; both constructors only forward to Document.
 */
namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Document de vente.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class DocumentVente : Document
    {
        public DocumentVente() : base() { }
        /// <summary>
        /// The base constructor derives Domaine from the type given here.
        /// </summary>
        public DocumentVente(TypeDocument typeDocument) : base(typeDocument) { }
    }
}
