/*
 * Converts Banque objects between the Sage data model and the web service contracts in both
 * directions, using ValueInjecter's convention-based Mapper.Map with no members set by hand. It
 * exposes one lazily created shared instance, although the public constructor also allows separate
 * ones.
 */
using Omu.ValueInjecter;
using Veldevo.SageFramework.DataModel;
using System.Collections.Generic;

namespace WebServices100.Core.Mappers
{
    public class BanqueMapper
    {
        private static BanqueMapper instance = null;

        private static readonly object padlock = new object();

        public static BanqueMapper Instance
        {
            get
            {
                if (instance == null)
                {
                    // The outer test skips the lock once the object exists. The inner test stops a
                    // second thread that also saw null from building another.
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new BanqueMapper();
                        }
                    }
                }
                return instance;
            }
        }

        public BanqueMapper()
        {
        }

        /// <summary>
        /// Returns an empty list for null input. Otherwise each bank is mapped in order, and a null
        /// entry stays null in its place.
        /// </summary>
        public List<Model.DataContract.Banque> Map(List<Banque> list)
        {
            List<Model.DataContract.Banque> data = new List<Model.DataContract.Banque>();
            if (list != null)
            {
                list.ForEach(delegate (Banque o)
                {
                    data.Add(Map(o));
                });
            }
            return data;
        }

        public Model.DataContract.Banque Map(Banque objet)
        {
            if (objet == null)
            {
                return null;
            }
            return Mapper.Map<Model.DataContract.Banque>(objet);
        }

        public Banque Map(Model.DataContract.Banque objet)
        {
            if (objet == null)
            {
                return null;
            }
            return Mapper.Map<Banque>(objet);
        }
    }
}
