/*
 * Converts bank accounts between the Sage data model and the web data contract, in both
 * directions, one at a time or as a list. Each single Map lets ValueInjecter build the target and
 * copy the same-named properties. A private Complete method then sets Structure, whose enum type
 * differs between the two models. The class keeps no instance state, so the shared Instance can be
 * reused.
 */
using System.Collections.Generic;

namespace WebServices100.Core.Mappers
{
	public class CompteBancaireMapper
    {
        static CompteBancaireMapper instance = null;
        static readonly object padlock = new object();

        public static CompteBancaireMapper Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new CompteBancaireMapper();
                        }
                    }
                }
                return instance;
            }
        }

        public CompteBancaireMapper()
        {
        }

        public List<WebServices100.Model.DataContract.CompteBancaire> Map(List<Veldevo.SageFramework.DataModel.CompteBancaire> list)
        {
            List<WebServices100.Model.DataContract.CompteBancaire> data = new List<Model.DataContract.CompteBancaire>();
            // Null input gives an empty list rather than null, so callers can iterate the result
            // directly.
            if (list != null)
            {
                // Each item goes through the data-to-web single Map, so the order and count are
                // kept and a null item stays null.
                list.ForEach(o => data.Add(Map(o)));
            }
            return data;
        }

        public WebServices100.Model.DataContract.CompteBancaire Map(Veldevo.SageFramework.DataModel.CompteBancaire objet)
        {
            if (objet == null)
                return null;

            var result = Omu.ValueInjecter.Mapper.Map<WebServices100.Model.DataContract.CompteBancaire>(objet);
            CompleteWebModel(result, objet);
            return result;
        }

        public Veldevo.SageFramework.DataModel.CompteBancaire Map(WebServices100.Model.DataContract.CompteBancaire objet)
        {
            if (objet == null)
                return null;

            var result = Omu.ValueInjecter.Mapper.Map<Veldevo.SageFramework.DataModel.CompteBancaire>(objet);
            CompleteSageModel(result, objet);
            return result;
        }

        private void CompleteWebModel(WebServices100.Model.DataContract.CompteBancaire webObject, Veldevo.SageFramework.DataModel.CompteBancaire objet)
        {
            // The enum crosses through its number. A data-model member numbered 2 becomes the web
            // member numbered 2, whatever either is named, and a number with no web member is
            // still stored as is.
            webObject.Structure = (WebServices100.Model.DataContract.StructureCompteBancaire)(short)objet.Structure;
        }

        private void CompleteSageModel(Veldevo.SageFramework.DataModel.CompteBancaire result, WebServices100.Model.DataContract.CompteBancaire objet)
        {
            result.Structure = (Veldevo.SageFramework.DataModel.StructureCompteBancaire)(short)objet.Structure;
        }
    }
}
