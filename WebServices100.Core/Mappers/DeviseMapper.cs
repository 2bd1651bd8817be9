/*
 * Converts currencies between the Sage data model and the web data contract, in both directions,
 * one at a time or as a list. It relies only on ValueInjecter's copy of same-named properties and
 * makes no extra adjustments. The single Map overloads return null for null input, and the list
 * overload returns an empty list for a null list.
 */
using System.Collections.Generic;

namespace WebServices100.Core.Mappers
{
	public class DeviseMapper
    {
        static DeviseMapper instance = null;
        static readonly object padlock = new object();

        public static DeviseMapper Instance
        {
            get
            {
                // The unlocked test lets every call after the first skip the lock, which is taken
                // only while no instance exists.
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new DeviseMapper();
                        }
                    }
                }
                return instance;
            }
        }

        public DeviseMapper()
        {
        }

        public List<WebServices100.Model.DataContract.Devise> Map(List<Veldevo.SageFramework.DataModel.Devise> list)
        {
            List<WebServices100.Model.DataContract.Devise> data = new List<Model.DataContract.Devise>();
            if (list != null)
            {
                list.ForEach(o => data.Add(Map(o)));
            }
            return data;
        }

        public WebServices100.Model.DataContract.Devise Map(Veldevo.SageFramework.DataModel.Devise objet)
        {
            if (objet == null)
                return null;

            return Omu.ValueInjecter.Mapper.Map<WebServices100.Model.DataContract.Devise>(objet);
        }

        public Veldevo.SageFramework.DataModel.Devise Map(WebServices100.Model.DataContract.Devise objet)
        {
            if (objet == null)
                return null;

            return Omu.ValueInjecter.Mapper.Map<Veldevo.SageFramework.DataModel.Devise>(objet);
        }
	}
}
