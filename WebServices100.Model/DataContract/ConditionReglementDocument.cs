/*
 * Payment condition for a kind of document. It holds the document's domain and type, the type of
 * its originating document (the same TypeDocument enum) and the TypeConditionReglement.
 */
namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Condition de règlement d'un document.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class ConditionReglementDocument
    {
        [DataMember(Order = 0)]
        public DomaineDocument DomaineDocument { get; set; }

        [DataMember(Order = 1)]
        public TypeDocument TypeDocument { get; set; }

        [DataMember(Order = 2)]
        public TypeDocument TypeDocumentOrigine { get; set; }

        [DataMember(Order = 3)]
        public TypeConditionReglement TypeReglement { get; set; }
    }
}
