/*
 * Converts product family records between the Sage framework data model and the web service data
 * contract, in both directions, using ValueInjecter's Mapper for the bulk copy. Each single-object
 * overload then sets TypeFamille by hand. The list overload calls the single-object overload once
 * per element, and null inputs map to null.
 */
using Omu.ValueInjecter;
using Veldevo.SageFramework.DataModel;
using System.Collections.Generic;

namespace WebServices100.Core.Mappers
{
    public class FamilleMapper
    {
        #region Singleton

        private static FamilleMapper instance = null;
        private static readonly object padlock = new object();
        public static FamilleMapper Instance
        {
            get
            {
                // Double-checked locking: the lock is taken only while no instance exists yet, and
                // the inner test under padlock keeps a second thread from replacing the first
                // one's instance.
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new FamilleMapper();
                        }
                    }
                }
                return instance;
            }
        }

        #endregion

        public FamilleMapper()
        {
        }

        public List<WebServices100.Model.DataContract.Famille> Map(List<Famille> list)
        {
            var data = new List<WebServices100.Model.DataContract.Famille>();
            // A null list gives an empty list; null elements become null entries, so counts match.
            if (list != null)
                list.ForEach(o => data.Add(Map(o)));
            return data;
        }

        public WebServices100.Model.DataContract.Famille Map(Famille objet)
        {
            if (objet == null)
                return null;
            // TypeFamille is assigned after the injection, so the result always carries the
            // source's value, whatever the automatic copy did with that property.
            var fam = Mapper.Map<WebServices100.Model.DataContract.Famille>(objet);
            fam.TypeFamille = objet.TypeFamille;
            return fam;
        }
        public Famille Map(WebServices100.Model.DataContract.Famille objet)
        {
            if (objet == null)
                return null;
            // Same rule in the other direction: TypeFamille is copied from the contract object
            // after the injection.
            var fam = Mapper.Map<Famille>(objet);
            fam.TypeFamille = objet.TypeFamille;
            return fam;
        }

    }
}
