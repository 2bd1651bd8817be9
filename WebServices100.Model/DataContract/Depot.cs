/*
 * Data contract carrying only the integer Id of a storage depot, sent as the first element.
 */
namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Dépôt de stockage.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class Depot
    {
        [DataMember(Order = 0)]
        public int Id { get; set; }
    }
}
