/*
 * Bank keyed by an int Id, with Abrege and Intitule as its two text names.
 */
namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Banque.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class Banque
    {
        [DataMember(Order = 0)]
        public int Id { get; set; }

        [DataMember(Order = 1)]
        public string Abrege { get; set; }

        [DataMember(Order = 2)]
        public string Intitule { get; set; }
    }
}
