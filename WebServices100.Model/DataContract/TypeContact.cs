/*
 * Describes a contact type as a short identifier and a label, serialized in that order under the
 * service's namespace.
 */
namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Type de contact.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class TypeContact
    {
        [DataMember(Order = 0)]
        public short Id { get; set; }

        [DataMember(Order = 1)]
        public string Intitule { get; set; }
    }
}
