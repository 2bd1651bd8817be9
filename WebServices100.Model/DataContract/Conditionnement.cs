/*
 * Data contract carrying only the integer Id of a packaging, sent as the first element.
 */
namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Conditionnement.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class Conditionnement
    {
        [DataMember(Order = 0)]
        public int Id { get; set; }
    }
}
