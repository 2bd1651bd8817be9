/*
 * Describes a tax: an integer id, a code and a label, plus four enums for rate type, tax type,
 * direction and origin.
 */
namespace WebServices100.Model.DataContract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Taxe.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class Taxe
    {
        [DataMember(Order = 0)]
        public int Id { get; set; }

        [DataMember(Order = 1)]
        public string Code { get; set; }

        [DataMember(Order = 2)]
        public string Intitule { get; set; }

        /// <summary>
        /// The property name drops the enum's leading word. Serialized names follow the property,
        /// so clients see TypeTaux.
        /// </summary>
        [DataMember(Order = 3)]
        public TypeTauxTaxe TypeTaux { get; set; }

        [DataMember(Order = 4)]
        public TypeTaxe TypeTaxe { get; set; }

        [DataMember(Order = 5)]
        public SensTaxe SensTaxe { get; set; }

        [DataMember(Order = 6)]
        public TypeProvenanceTaxe ProvenanceTaxe { get; set; }
    }
}
