/*
 * Converts Periode objects between the Sage data model and the web data contract, in both
 * directions, one at a time or as a list. ValueInjecter copies the same-named properties and
 * nothing is set by hand. Instance lazily creates one shared mapper under a lock, and since the
 * mapper holds no state, the public constructor gives an equivalent object.
 */
using System.Collections.Generic;
using WebServices100.Model.DataContract.Filters;

namespace WebServices100.Core.Mappers
{
	public class DossierMapper
    {
        static DossierMapper instance = null;
        static readonly object padlock = new object();

        public static DossierMapper Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new DossierMapper();
                        }
                    }
                }
                return instance;
            }
        }

        public DossierMapper()
        {
        }

        public List<WebServices100.Model.DataContract.Periode> Map(List<Veldevo.SageFramework.DataModel.Periode> list)
        {
            List<WebServices100.Model.DataContract.Periode> data = new List<Model.DataContract.Periode>();
            // With a list [a, null, b] the result is [a', null, b'], and with a null list it is an
            // empty list.
            if (list != null)
            {
                list.ForEach(o => data.Add(Map(o)));
            }
            return data;
        }

        public WebServices100.Model.DataContract.Periode Map(Veldevo.SageFramework.DataModel.Periode objet)
        {
            if (objet == null)
                return null;

            return Omu.ValueInjecter.Mapper.Map<WebServices100.Model.DataContract.Periode>(objet);
        }

        public Veldevo.SageFramework.DataModel.Periode Map(WebServices100.Model.DataContract.Periode objet)
        {
            if (objet == null)
                return null;

            return Omu.ValueInjecter.Mapper.Map<Veldevo.SageFramework.DataModel.Periode>(objet);
        }
	}
}
