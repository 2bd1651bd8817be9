/*
 * Converts ModeReglement objects between the Sage data model and the web data contract, in both
 * directions, one at a time or as a list. It uses only ValueInjecter's copy of same-named
 * properties. A null single object maps to null, and a null list maps to an empty list.
 */
using System.Collections.Generic;

namespace WebServices100.Core.Mappers
{
	public class ModeReglementMapper
    {
        static ModeReglementMapper instance = null;
        static readonly object padlock = new object();

        public static ModeReglementMapper Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (padlock)
                    {
                        // Repeated under the lock so that two threads that both found null outside
                        // it create only one instance between them.
                        if (instance == null)
                        {
                            instance = new ModeReglementMapper();
                        }
                    }
                }
                return instance;
            }
        }

        public ModeReglementMapper()
        {
        }

        public List<WebServices100.Model.DataContract.ModeReglement> Map(List<Veldevo.SageFramework.DataModel.ModeReglement> list)
        {
            List<WebServices100.Model.DataContract.ModeReglement> data = new List<Model.DataContract.ModeReglement>();
            if (list != null)
            {
                // Order is kept: the item at index i of the input becomes the item at index i of
                // the result.
                list.ForEach(o => data.Add(Map(o)));
            }
            return data;
        }

        public WebServices100.Model.DataContract.ModeReglement Map(Veldevo.SageFramework.DataModel.ModeReglement objet)
        {
            if (objet == null)
                return null;

            return Omu.ValueInjecter.Mapper.Map<WebServices100.Model.DataContract.ModeReglement>(objet);
        }

        public Veldevo.SageFramework.DataModel.ModeReglement Map(WebServices100.Model.DataContract.ModeReglement objet)
        {
            if (objet == null)
                return null;

            return Omu.ValueInjecter.Mapper.Map<Veldevo.SageFramework.DataModel.ModeReglement>(objet);
        }
	}
}
