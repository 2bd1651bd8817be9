/*
 * Converts Periodicite objects between the SageFramework data model and the service data contract,
 * in both directions, for both single objects and lists. Single overloads return null for null
 * input and otherwise copy properties with ValueInjecter. List overloads call the single overload
 * for each element. Access goes through the lazily created, lock-guarded singleton Instance.
 */
using WebServices100.Model.JSON;
using System.Collections.Generic;

namespace WebServices100.Core.Mappers
{
    public class PeriodiciteMapper
    {
        #region Singleton
        private static PeriodiciteMapper instance = null;
        private static readonly object padlock = new object();

        public static PeriodiciteMapper Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new PeriodiciteMapper();
                        }
                    }
                }
                return instance;
            }
        }


        private PeriodiciteMapper() { }
        #endregion

        public List<WebServices100.Model.DataContract.Periodicite> Map(List<Veldevo.SageFramework.DataModel.Periodicite> list)
        {
            // A null list gives an empty list. Elements that map to null (null elements) are
            // dropped, so the result can be shorter than the input: three items with one null
            // yield two.
            List<WebServices100.Model.DataContract.Periodicite> data = new System.Collections.Generic.List<Model.DataContract.Periodicite>();
            if (list != null)
            {
                list.ForEach(o =>
                {
                    WebServices100.Model.DataContract.Periodicite objet = this.Map(o);
                    if (objet != null)
                    {
                        data.Add(objet);
                    }
                });
            }
            return data;

        }

        public WebServices100.Model.DataContract.Periodicite Map(Veldevo.SageFramework.DataModel.Periodicite objet)
        {
            if (objet == null) return null;
            return Omu.ValueInjecter.Mapper.Map<WebServices100.Model.DataContract.Periodicite>(objet);
        }


        public List<Veldevo.SageFramework.DataModel.Periodicite> Map(List<WebServices100.Model.DataContract.Periodicite> list)
        {
            // Mirrors the model-to-contract list overload: a null list gives an empty list, and
            // null elements are skipped.
            List<Veldevo.SageFramework.DataModel.Periodicite> data = new List<Veldevo.SageFramework.DataModel.Periodicite>();
            if (list != null)
            {
                list.ForEach(o =>
                {
                    Veldevo.SageFramework.DataModel.Periodicite objet = this.Map(o);
                    if (objet != null)
                    {
                        data.Add(objet);
                    }
                });
            }
            return data;

        }


        /// <summary>
        /// Overload resolution picks this version by the static type of objet. A bare null literal
        /// argument would be ambiguous between the two single-object overloads.
        /// </summary>
        public Veldevo.SageFramework.DataModel.Periodicite Map(WebServices100.Model.DataContract.Periodicite objet)
        {
            if (objet == null) return null;
            return Omu.ValueInjecter.Mapper.Map<Veldevo.SageFramework.DataModel.Periodicite>(objet);
        }

    }
}
