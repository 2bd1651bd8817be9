/*
 * Converts Gamme and GammeArticle records between the SageFramework data model and the service
 * data contracts, in both directions, through ValueInjecter's Mapper.Map. Mapper.Map builds a new
 * target object and copies properties that match by name. Callers share one mapper through
 * Instance. Each list overload walks its input in order and calls the single-object overload for
 * the same element type, so null handling is decided per element.
 */
using System.Collections.Generic;
using Omu.ValueInjecter;

namespace WebServices100.Core.Mappers
{
    public class GammeMapper
    {
        #region Singleton
        private static GammeMapper instance = null;
        private static readonly object padlock = new object();

        public static GammeMapper Instance
        {
            get
            {
                // The outer check skips the lock once the mapper exists. The inner check stops two
                // threads that both saw null from each creating one.
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new GammeMapper();
                        }
                    }
                }
                return instance;
            }
        }
        public GammeMapper()
        {
        }
        #endregion

        public List<Model.DataContract.Gamme> Map(List<Veldevo.SageFramework.DataModel.Gamme> list)
        {
            List<Model.DataContract.Gamme> lst = new List<Model.DataContract.Gamme>();
            // A null list yields an empty list rather than null. A null element yields a null
            // entry, so [a, null, b] gives three items with the middle one null.
            if (list != null)
                list.ForEach(o => lst.Add(Map(o)));
            return lst;
        }
        public Model.DataContract.Gamme Map(Veldevo.SageFramework.DataModel.Gamme objet)
        {
            if (objet == null)
                return null;
            return Mapper.Map<Model.DataContract.Gamme>(objet);
        }
        public Veldevo.SageFramework.DataModel.Gamme Map(Model.DataContract.Gamme objet)
        {
            if (objet == null)
                return null;
            return Mapper.Map<Veldevo.SageFramework.DataModel.Gamme>(objet);
        }

        public List<Model.DataContract.GammeArticle> Map(List<Veldevo.SageFramework.DataModel.GammeArticle> list)
        {
            List<Model.DataContract.GammeArticle> lst = new List<Model.DataContract.GammeArticle>();
            if (list != null)
                list.ForEach(o => lst.Add(Map(o)));
            return lst;
        }
        public Model.DataContract.GammeArticle Map(Veldevo.SageFramework.DataModel.GammeArticle objet)
        {
            if (objet == null)
                return null;
            return Mapper.Map<Model.DataContract.GammeArticle>(objet);
        }
        public Veldevo.SageFramework.DataModel.GammeArticle Map(Model.DataContract.GammeArticle objet)
        {
            if (objet == null)
                return null;
            return Mapper.Map<Veldevo.SageFramework.DataModel.GammeArticle>(objet);
        }
    }
}
