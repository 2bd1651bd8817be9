/*
 * Converts StructureCompte objects between the Sage data model and the web data contract, in both
 * directions, one at a time or as a list. Each single Map lets ValueInjecter create the target and
 * copy the same-named properties. A private Complete method then sets StructureCompteBancaire and
 * CodePaysControleCle, whose enum types differ between the two models, by passing them through
 * their numbers. Null objects map to null, and a null list maps to an empty list.
 */
using System.Collections.Generic;
using WebServices100.Model.DataContract.Filters;

namespace WebServices100.Core.Mappers
{
	public class StructureCompteMapper
    {
        static StructureCompteMapper instance = null;
        static readonly object padlock = new object();
        public static StructureCompteMapper Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (padlock)
                    {
                        // A second check under the lock keeps threads that both saw null from
                        // creating two instances.
                        if (instance == null)
                        {
                            instance = new StructureCompteMapper();
                        }
                    }
                }
                return instance;
            }
        }

        public StructureCompteMapper()
        {
        }

        public List<WebServices100.Model.DataContract.StructureCompte> Map(List<Veldevo.SageFramework.DataModel.StructureCompte> list)
        {
            List<WebServices100.Model.DataContract.StructureCompte> data = new List<Model.DataContract.StructureCompte>();
            if (list != null)
            {
                // Each item goes through the data-to-web single Map, so the order and count are
                // kept.
                list.ForEach(o => data.Add(Map(o)));
            }
            return data;
        }

        public WebServices100.Model.DataContract.StructureCompte Map(Veldevo.SageFramework.DataModel.StructureCompte objet)
        {
            if (objet == null)
                return null;

            var result = Omu.ValueInjecter.Mapper.Map<WebServices100.Model.DataContract.StructureCompte>(objet);
            CompleteWebModel(result, objet);
            return result;
        }

        public Veldevo.SageFramework.DataModel.StructureCompte Map(WebServices100.Model.DataContract.StructureCompte objet)
        {
            if (objet == null)
                return null;

            var result = Omu.ValueInjecter.Mapper.Map<Veldevo.SageFramework.DataModel.StructureCompte>(objet);
            // This runs after the convention copy, so it overwrites whatever the copy left in the
            // two enum properties.
            CompleteSageModel(result, objet);
            return result;
        }

        private void CompleteSageModel(Veldevo.SageFramework.DataModel.StructureCompte result, WebServices100.Model.DataContract.StructureCompte objet)
        {
            // Each enum crosses through its number. A web member numbered 3 becomes the data-model
            // member numbered 3, whatever the names, and a number the target enum lacks is stored
            // unchecked.
            result.StructureCompteBancaire = (Veldevo.SageFramework.DataModel.StructureCompteBancaire)(short)objet.StructureCompteBancaire;
            result.CodePaysControleCle = (Veldevo.SageFramework.DataModel.CodePaysControleCle)(short)objet.CodePaysControleCle;
        }

        /// <summary>
        /// Each data-model value is converted to its web enum through its number, as in the other
        /// direction.
        /// </summary>
        private void CompleteWebModel(WebServices100.Model.DataContract.StructureCompte webObject, Veldevo.SageFramework.DataModel.StructureCompte objet)
        {
            webObject.StructureCompteBancaire = (WebServices100.Model.DataContract.StructureCompteBancaire)(short)objet.StructureCompteBancaire;
            webObject.CodePaysControleCle = (WebServices100.Model.DataContract.CodePaysControleCle)(short)objet.CodePaysControleCle;
        }
    }
}
