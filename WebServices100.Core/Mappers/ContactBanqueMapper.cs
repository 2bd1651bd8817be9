/*
 * Converts bank contacts between the Sage data model and the web data contract, in both
 * directions, one at a time or as a list. Each single Map lets ValueInjecter create the target and
 * copy the same-named properties. It then sets Civilite from the source afterwards, so that
 * property holds the source value whatever the copy did. The class keeps no instance state, so the
 * lazily created Instance serves every caller.
 */
using System.Collections.Generic;

namespace WebServices100.Core.Mappers
{
	public class ContactBanqueMapper
    {
        static ContactBanqueMapper instance = null;
        static readonly object padlock = new object();

        public static ContactBanqueMapper Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new ContactBanqueMapper();
                        }
                    }
                }
                return instance;
            }
        }

        public ContactBanqueMapper()
        {
        }

        public List<WebServices100.Model.DataContract.ContactBanque> Map(List<Veldevo.SageFramework.DataModel.ContactBanque> list)
        {
            List<WebServices100.Model.DataContract.ContactBanque> data = new List<Model.DataContract.ContactBanque>();
            if (list != null)
            {
                // Each item goes through the data-to-web single Map, so the order and count are
                // kept and a null item becomes a null entry.
                list.ForEach(o => data.Add(Map(o)));
            }
            return data;
        }

        public WebServices100.Model.DataContract.ContactBanque Map(Veldevo.SageFramework.DataModel.ContactBanque objet)
        {
            if (objet == null)
                return null;

            var result = Omu.ValueInjecter.Mapper.Map<WebServices100.Model.DataContract.ContactBanque>(objet);
            result.Civilite = objet.Civilite;
            return result;
        }

        public Veldevo.SageFramework.DataModel.ContactBanque Map(WebServices100.Model.DataContract.ContactBanque objet)
        {
            if (objet == null)
                return null;

            var result = Omu.ValueInjecter.Mapper.Map<Veldevo.SageFramework.DataModel.ContactBanque>(objet);
            result.Civilite = objet.Civilite;
            return result;
        }
	}
}
