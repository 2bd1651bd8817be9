/*
 * Converts CompteGeneral objects between the Sage data model and the web data contract, in both
 * directions, one at a time or as a list. Each single Map lets ValueInjecter create the target and
 * copy the same-named properties. It then sets TypeCompte, NatureCompte and ReportCompte itself
 * and maps InfosLibres through the InfoLibreMapper singleton. A null object gives null, and a null
 * list gives an empty list.
 */
using System.Collections.Generic;
using WebServices100.Model.DataContract.Filters;

namespace WebServices100.Core.Mappers
{
	public class CompteGeneralMapper
    {
        static CompteGeneralMapper instance = null;
        static readonly object padlock = new object();

        public static CompteGeneralMapper Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (padlock)
                    {
                        // A second check under the lock stops two threads that both saw null from
                        // each building an instance.
                        if (instance == null)
                        {
                            instance = new CompteGeneralMapper();
                        }
                    }
                }
                return instance;
            }
        }

        public CompteGeneralMapper()
        {
        }

        public List<WebServices100.Model.DataContract.CompteGeneral> Map(List<Veldevo.SageFramework.DataModel.CompteGeneral> list)
        {
            List<WebServices100.Model.DataContract.CompteGeneral> data = new List<Model.DataContract.CompteGeneral>();
            if (list != null)
            {
                list.ForEach(o => data.Add(Map(o)));
            }
            return data;
        }

        public WebServices100.Model.DataContract.CompteGeneral Map(Veldevo.SageFramework.DataModel.CompteGeneral objet)
        {
            if (objet == null)
                return null;

            var result = Omu.ValueInjecter.Mapper.Map<WebServices100.Model.DataContract.CompteGeneral>(objet);
            // These assignments run after the convention copy, so they overwrite whatever it put
            // in these three properties.
            result.TypeCompte = objet.TypeCompte;
            result.NatureCompte = objet.NatureCompte;
            result.ReportCompte = objet.ReportCompte;
            result.InfosLibres = InfoLibreMapper.Instance.Map(objet.InfosLibres);
            return result;
        }

        public Veldevo.SageFramework.DataModel.CompteGeneral Map(WebServices100.Model.DataContract.CompteGeneral objet)
        {
            if (objet == null)
                return null;

            var result = Omu.ValueInjecter.Mapper.Map<Veldevo.SageFramework.DataModel.CompteGeneral>(objet);
            // The same three properties are set by hand in the web-to-data direction, again after
            // the copy.
            result.TypeCompte = objet.TypeCompte;
            result.NatureCompte = objet.NatureCompte;
            result.ReportCompte = objet.ReportCompte;
            result.InfosLibres = InfoLibreMapper.Instance.Map(objet.InfosLibres);
            return result;
        }
	}
}
