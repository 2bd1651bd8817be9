/*
 * Data contract for a location inside a depot, giving its type and its zone.
 */
namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Emplacement d'un dépôt.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class Emplacement
    {
        [DataMember(Order = 0)]
        public int Id { get; set; }

        /// <summary>
        /// The depot is referenced by its integer id, matching Depot.Id.
        /// </summary>
        [DataMember(Order = 1)]
        public int IdDepot { get; set; }

        [DataMember(Order = 2)]
        public TypeEmplacement TypeEmplacement { get; set; }

        [DataMember(Order = 3)]
        public ZoneEmplacement ZoneEmplacement { get; set; }
    }
}
