/*
 * Converts PlanAnalytique objects between the Sage data model and the web data contract, in both
 * directions, one at a time or as a list. ValueInjecter copies the same-named properties and
 * nothing is set by hand. Instance creates the single shared mapper on first use under a lock. The
 * class has no fields beyond the singleton ones, so any instance behaves the same.
 */
using System.Collections.Generic;
using WebServices100.Model.DataContract.Filters;

namespace WebServices100.Core.Mappers
{
	public class PlanAnalytiqueMapper
    {
        static PlanAnalytiqueMapper instance = null;
        static readonly object padlock = new object();

        public static PlanAnalytiqueMapper Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new PlanAnalytiqueMapper();
                        }
                    }
                }
                return instance;
            }
        }

        public PlanAnalytiqueMapper()
        {
        }

        public List<WebServices100.Model.DataContract.PlanAnalytique> Map(List<Veldevo.SageFramework.DataModel.PlanAnalytique> list)
        {
            List<WebServices100.Model.DataContract.PlanAnalytique> data = new List<Model.DataContract.PlanAnalytique>();
            // A null list gives an empty list, and a list of three items gives three results, with
            // null items kept as null.
            if (list != null)
            {
                list.ForEach(o => data.Add(Map(o)));
            }
            return data;
        }

        public WebServices100.Model.DataContract.PlanAnalytique Map(Veldevo.SageFramework.DataModel.PlanAnalytique objet)
        {
            if (objet == null)
                return null;

            return Omu.ValueInjecter.Mapper.Map<WebServices100.Model.DataContract.PlanAnalytique>(objet);
        }

        public Veldevo.SageFramework.DataModel.PlanAnalytique Map(WebServices100.Model.DataContract.PlanAnalytique objet)
        {
            if (objet == null)
                return null;

            return Omu.ValueInjecter.Mapper.Map<Veldevo.SageFramework.DataModel.PlanAnalytique>(objet);
        }
	}
}
