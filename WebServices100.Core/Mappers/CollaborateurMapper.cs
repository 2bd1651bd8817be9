/*
 * Converts collaborator records between the Sage framework data model and the web service data
 * contract, in both directions, through ValueInjecter's static Mapper. The list overload walks its
 * input and calls the single-object overload for each element, and each single-object overload
 * turns a null input into a null output. Callers usually reach it through the shared Instance.
 */
using Omu.ValueInjecter;
using Veldevo.SageFramework.DataModel;
using System.Collections.Generic;

namespace WebServices100.Core.Mappers
{
    public class CollaborateurMapper
    {
        #region Singleton

        private static CollaborateurMapper instance = null;
        private static readonly object padlock = new object();
        public static CollaborateurMapper Instance
        {
            get
            {
                // The outer check skips the lock once the instance exists; the inner check, made
                // under padlock, stops two threads that both saw null from each building one.
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new CollaborateurMapper();
                        }
                    }
                }
                return instance;
            }
        }

        #endregion


        /// <summary>
        /// The constructor is public and holds no state, so a separately built instance maps
        /// exactly as Instance does.
        /// </summary>
        public CollaborateurMapper()
        {
        }

        public List<WebServices100.Model.DataContract.Collaborateur> Map(List<Collaborateur> list)
        {
            var data = new List<WebServices100.Model.DataContract.Collaborateur>();
            // A null list gives an empty list. A null element comes back from Map as null and is
            // still added, so the output count always equals the input count.
            if (list != null)
                list.ForEach(o => data.Add(Map(o)));
            return data;
        }

        public WebServices100.Model.DataContract.Collaborateur Map(Collaborateur objet)
        {
            if (objet == null)
                return null;
            return Mapper.Map<WebServices100.Model.DataContract.Collaborateur>(objet);
        }

        public Collaborateur Map(WebServices100.Model.DataContract.Collaborateur objet)
        {
            if (objet == null)
                return null;

            return Mapper.Map<Collaborateur>(objet);
        }

    }
}
