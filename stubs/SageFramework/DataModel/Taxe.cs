// Part of the accounting framework stand-in (see SageManager.cs): data-model type of the taxes,
// with the members that the mapper copies by name or by hand.
using WebServices100.Model.DataContract;

namespace Veldevo.SageFramework.DataModel
{
    public class Taxe
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string Intitule { get; set; }
        public TypeTauxTaxe TypeTaux { get; set; }
        public TypeTaxe TypeTaxe { get; set; }
        public SensTaxe SensTaxe { get; set; }
        public TypeProvenanceTaxe ProvenanceTaxe { get; set; }
    }
}
