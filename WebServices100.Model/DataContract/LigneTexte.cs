/*
 * Text-only document line that adds no data members; its third constructor sets the inherited
 * Designation after the base constructor has received the document type.
 */
namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    [DataContract(Namespace = "http://www.vendor.example/WebServices100")]
    public class LigneTexte : LigneDocument
    {
        public LigneTexte() : base() { }
        public LigneTexte(TypeDocument typeDocument) : base(typeDocument) { }
        public LigneTexte(TypeDocument typeDocument, string designation) : base(typeDocument)
        {
            this.Designation = designation;
        }
    }
}
