/*
 * Converts the SoucheAchat, SoucheVente and SoucheInterne record types between the SageFramework
 * model and the data contracts. Each single-object overload returns null for null input. Otherwise
 * it hands the object to ValueInjecter's Mapper.Map, which creates the target and copies
 * same-named properties. The list overloads only go from model to contract, building a fresh list
 * by calling the single-object overloads in input order. Instance lazily creates one shared mapper
 * on first use, and the class keeps no other state.
 */
using System.Collections.Generic;
using Omu.ValueInjecter;

namespace WebServices100.Core.Mappers
{
    public class SoucheMapper
    {
        #region Singleton
        private static SoucheMapper instance = null;
        private static readonly object padlock = new object();

        public static SoucheMapper Instance
        {
            get
            {
                if (instance == null)
                {
                    // Locking with a second null check means concurrent first calls still create
                    // only one mapper.
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new SoucheMapper();
                        }
                    }
                }
                return instance;
            }
        }
        public SoucheMapper()
        {
        }
        #endregion

        public List<Model.DataContract.SoucheAchat> Map(List<Veldevo.SageFramework.DataModel.SoucheAchat> list)
        {
            List<Model.DataContract.SoucheAchat> lst = new List<Model.DataContract.SoucheAchat>();
            // A null input list returns an empty list, never null, so callers can enumerate the
            // result without a check.
            if (list != null)
                list.ForEach(o => lst.Add(Map(o)));
            return lst;
        }
        public Model.DataContract.SoucheAchat Map(Veldevo.SageFramework.DataModel.SoucheAchat objet)
        {
            if (objet == null)
                return null;
            return Mapper.Map<Model.DataContract.SoucheAchat>(objet);
        }
        public Veldevo.SageFramework.DataModel.SoucheAchat Map(Model.DataContract.SoucheAchat objet)
        {
            if (objet == null)
                return null;
            return Mapper.Map<Veldevo.SageFramework.DataModel.SoucheAchat>(objet);
        }

        public List<Model.DataContract.SoucheVente> Map(List<Veldevo.SageFramework.DataModel.SoucheVente> list)
        {
            List<Model.DataContract.SoucheVente> lst = new List<Model.DataContract.SoucheVente>();
            // Null elements pass through as null entries, so the output count always equals the
            // input count.
            if (list != null)
                list.ForEach(o => lst.Add(Map(o)));
            return lst;
        }
        public Model.DataContract.SoucheVente Map(Veldevo.SageFramework.DataModel.SoucheVente objet)
        {
            if (objet == null)
                return null;
            return Mapper.Map<Model.DataContract.SoucheVente>(objet);
        }
        public Veldevo.SageFramework.DataModel.SoucheVente Map(Model.DataContract.SoucheVente objet)
        {
            if (objet == null)
                return null;
            return Mapper.Map<Veldevo.SageFramework.DataModel.SoucheVente>(objet);
        }

        public List<Model.DataContract.SoucheInterne> Map(List<Veldevo.SageFramework.DataModel.SoucheInterne> list)
        {
            List<Model.DataContract.SoucheInterne> lst = new List<Model.DataContract.SoucheInterne>();
            if (list != null)
                list.ForEach(o => lst.Add(Map(o)));
            return lst;
        }
        public Model.DataContract.SoucheInterne Map(Veldevo.SageFramework.DataModel.SoucheInterne objet)
        {
            if (objet == null)
                return null;
            return Mapper.Map<Model.DataContract.SoucheInterne>(objet);
        }
        /// <summary>
        /// In the reverse direction, an incoming contract becomes a new model object by the same
        /// property copy, and null stays null.
        /// </summary>
        public Veldevo.SageFramework.DataModel.SoucheInterne Map(Model.DataContract.SoucheInterne objet)
        {
            if (objet == null)
                return null;
            return Mapper.Map<Veldevo.SageFramework.DataModel.SoucheInterne>(objet);
        }
    }
}
