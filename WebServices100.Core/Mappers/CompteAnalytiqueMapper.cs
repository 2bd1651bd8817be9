/*
 * Converts analytic accounts between the Sage data model and the web data contract, in both
 * directions, one at a time or as a list. Each single Map lets ValueInjecter build the target and
 * copy the same-named properties. It then sets TypeCompte itself and passes the free-information
 * items to the InfoLibreMapper singleton. The class holds no instance state, so the one instance
 * from Instance can be shared by every caller.
 */
using System.Collections.Generic;
using WebServices100.Model.DataContract.Filters;

namespace WebServices100.Core.Mappers
{
	public class CompteAnalytiqueMapper
    {
        static CompteAnalytiqueMapper instance = null;
        static readonly object padlock = new object();

        public static CompteAnalytiqueMapper Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (padlock)
                    {
                        // Checked again inside the lock because two threads can both see null
                        // outside it; only the first one in creates the instance.
                        if (instance == null)
                        {
                            instance = new CompteAnalytiqueMapper();
                        }
                    }
                }
                return instance;
            }
        }

        public CompteAnalytiqueMapper()
        {
        }

        public List<WebServices100.Model.DataContract.CompteAnalytique> Map(List<Veldevo.SageFramework.DataModel.CompteAnalytique> list)
        {
            List<WebServices100.Model.DataContract.CompteAnalytique> data = new List<Model.DataContract.CompteAnalytique>();
            // A null list gives an empty list, and a null item gives a null entry at its place.
            if (list != null)
            {
                list.ForEach(o => data.Add(Map(o)));
            }
            return data;
        }

        public WebServices100.Model.DataContract.CompteAnalytique Map(Veldevo.SageFramework.DataModel.CompteAnalytique objet)
        {
            if (objet == null)
                return null;

            var result = Omu.ValueInjecter.Mapper.Map<WebServices100.Model.DataContract.CompteAnalytique>(objet);
            result.TypeCompte = objet.TypeCompte;
            result.InfosLibres = InfoLibreMapper.Instance.Map(objet.InfosLibres);
            return result;
        }

        public Veldevo.SageFramework.DataModel.CompteAnalytique Map(WebServices100.Model.DataContract.CompteAnalytique objet)
        {
            if (objet == null)
                return null;

            var result = Omu.ValueInjecter.Mapper.Map<Veldevo.SageFramework.DataModel.CompteAnalytique>(objet);
            result.TypeCompte = objet.TypeCompte;
            result.InfosLibres = InfoLibreMapper.Instance.Map(objet.InfosLibres);
            return result;
        }
	}
}
