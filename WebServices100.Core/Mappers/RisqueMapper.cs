/*
 * Converts Risque objects between the SageFramework data model and the service data contract, in
 * both directions, singly and in lists, through a lock-guarded, lazily created singleton. Each
 * single overload returns null for null input, copies properties with ValueInjecter, then sets
 * Action by hand from the source. List overloads call the single overload for each element and
 * skip null results.
 */
using WebServices100.Model.JSON;
using System;
using System.Collections.Generic;

namespace WebServices100.Core.Mappers
{
    public class RisqueMapper
    {
        #region Singleton
        private static RisqueMapper instance = null;
        private static readonly object padlock = new object();

        public static RisqueMapper Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new RisqueMapper();
                        }
                    }
                }
                return instance;
            }
        }


        private RisqueMapper() { }
        #endregion

        public List<WebServices100.Model.DataContract.Risque> Map(List<Veldevo.SageFramework.DataModel.Risque> list)
        {
            // A null list gives an empty list. Null elements map to null and are left out, so [r1,
            // null, r2] yields two entries.
            List<WebServices100.Model.DataContract.Risque> data = new List<WebServices100.Model.DataContract.Risque>();
            if (list != null)
            {
                list.ForEach(o =>
                {
                    WebServices100.Model.DataContract.Risque objet = this.Map(o);
                    if (objet != null)
                    {
                        data.Add(objet);
                    }
                });
            }
            return data;

        }

        public WebServices100.Model.DataContract.Risque Map(Veldevo.SageFramework.DataModel.Risque objet)
        {
            if (objet == null) return null;
            WebServices100.Model.DataContract.Risque risque = Omu.ValueInjecter.Mapper.Map<WebServices100.Model.DataContract.Risque>(objet);
            // Action is set explicitly after the convention-based copy, so the result's Action
            // always equals the source's, both here and in the reverse overload.
            risque.Action = objet.Action;
            return risque;
        }


        public List<Veldevo.SageFramework.DataModel.Risque> Map(List<WebServices100.Model.DataContract.Risque> list)
        {
            // Uses the same null handling as the contract-bound list: a null input gives an empty
            // list, and null elements are dropped.
            List<Veldevo.SageFramework.DataModel.Risque> data = new List<Veldevo.SageFramework.DataModel.Risque>();
            if (list != null)
            {
                list.ForEach(o =>
                {
                    Veldevo.SageFramework.DataModel.Risque objet = this.Map(o);
                    if (objet != null)
                    {
                        data.Add(objet);
                    }
                });
            }
            return data;

        }


        public Veldevo.SageFramework.DataModel.Risque Map(WebServices100.Model.DataContract.Risque objet)
        {
            if (objet == null) return null;
            Veldevo.SageFramework.DataModel.Risque risque = Omu.ValueInjecter.Mapper.Map<Veldevo.SageFramework.DataModel.Risque>(objet);
            risque.Action = objet.Action;
            return risque;
        }

    }
}
