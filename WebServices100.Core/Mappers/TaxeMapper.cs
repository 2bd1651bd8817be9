/*
 * Converts Taxe objects between the Sage data model and the web data contract, in both directions,
 * one at a time or as a list. Each single Map lets ValueInjecter create the target and copy the
 * same-named properties. It then sets TypeTaux, TypeTaxe, SensTaxe and ProvenanceTaxe afterwards,
 * so those four hold the source values whatever the copy did. Null maps to null.
 */
using System.Collections.Generic;

namespace WebServices100.Core.Mappers
{
	public class TaxeMapper
    {
        static TaxeMapper instance = null;
        static readonly object padlock = new object();

        public static TaxeMapper Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new TaxeMapper();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// The constructor is public, so callers may also build their own instance, and with no
        /// instance state it acts like Instance.
        /// </summary>
        public TaxeMapper()
        {
        }

        public List<WebServices100.Model.DataContract.Taxe> Map(List<Veldevo.SageFramework.DataModel.Taxe> list)
        {
            List<WebServices100.Model.DataContract.Taxe> data = new List<Model.DataContract.Taxe>();
            // A null list yields an empty list, and null items yield null entries in the same
            // positions.
            if (list != null)
            {
                list.ForEach(o => data.Add(Map(o)));
            }
            return data;
        }

        public WebServices100.Model.DataContract.Taxe Map(Veldevo.SageFramework.DataModel.Taxe objet)
        {
            if (objet == null)
                return null;

            var result = Omu.ValueInjecter.Mapper.Map<WebServices100.Model.DataContract.Taxe>(objet);
            result.TypeTaux = objet.TypeTaux;
            result.TypeTaxe = objet.TypeTaxe;
            result.SensTaxe = objet.SensTaxe;
            result.ProvenanceTaxe = objet.ProvenanceTaxe;
            return result;
        }

        public Veldevo.SageFramework.DataModel.Taxe Map(WebServices100.Model.DataContract.Taxe objet)
        {
            if (objet == null)
                return null;

            var result = Omu.ValueInjecter.Mapper.Map<Veldevo.SageFramework.DataModel.Taxe>(objet);
            result.TypeTaux = objet.TypeTaux;
            result.TypeTaxe = objet.TypeTaxe;
            result.SensTaxe = objet.SensTaxe;
            result.ProvenanceTaxe = objet.ProvenanceTaxe;
            return result;
        }
	}
}
