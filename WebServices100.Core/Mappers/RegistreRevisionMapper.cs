/*
 * Converts RegistreRevision objects between the Sage data model and the web data contract, in both
 * directions, one at a time or as a list. It uses only ValueInjecter's copy of same-named
 * properties, with no property set by hand. Null single objects map to null, and the mapper keeps
 * no state, so the lazily created Instance can be shared.
 */
using System.Collections.Generic;

namespace WebServices100.Core.Mappers
{
	public class RegistreRevisionMapper
    {
        static RegistreRevisionMapper instance = null;
        static readonly object padlock = new object();

        public static RegistreRevisionMapper Instance
        {
            get
            {
                // The unlocked test lets later calls return the existing instance without taking
                // the lock.
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new RegistreRevisionMapper();
                        }
                    }
                }
                return instance;
            }
        }

        public RegistreRevisionMapper()
        {
        }

        public List<WebServices100.Model.DataContract.RegistreRevision> Map(List<Veldevo.SageFramework.DataModel.RegistreRevision> list)
        {
            List<WebServices100.Model.DataContract.RegistreRevision> data = new List<Model.DataContract.RegistreRevision>();
            // A null list gives an empty list, and a null item gives a null entry in the same
            // position.
            if (list != null)
            {
                list.ForEach(o => data.Add(Map(o)));
            }
            return data;
        }

        public WebServices100.Model.DataContract.RegistreRevision Map(Veldevo.SageFramework.DataModel.RegistreRevision objet)
        {
            if (objet == null)
                return null;

            return Omu.ValueInjecter.Mapper.Map<WebServices100.Model.DataContract.RegistreRevision>(objet);
        }

        public Veldevo.SageFramework.DataModel.RegistreRevision Map(WebServices100.Model.DataContract.RegistreRevision objet)
        {
            if (objet == null)
                return null;

            return Omu.ValueInjecter.Mapper.Map<Veldevo.SageFramework.DataModel.RegistreRevision>(objet);
        }
	}
}
