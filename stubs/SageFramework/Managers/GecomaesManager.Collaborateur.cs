// Part of the accounting framework stand-in (see SageManager.cs): sales and purchase staff.
using System;
using System.Collections.Generic;
using Veldevo.SageFramework.DataModel;

namespace Veldevo.SageFramework.Managers
{
    public partial class GecomaesManager
    {
        public CollaborateurManager CollaborateurManager => new CollaborateurManager(Store);
    }

    public class CollaborateurManager : StoreManager
    {
        public CollaborateurManager(SageStore store) : base(store)
        {
        }

        public Collaborateur GetCollaborateur(int id)
        {
            return Store.Table<Collaborateur>().Find(o => o.Id == id);
        }

        public int GetCount(Criteria criteria)
        {
            return Store.Table<Collaborateur>().GetCount(criteria);
        }

        public IEnumerable<Collaborateur> GetList(Criteria criteria, List<Order> orders, int pageNumber, int rowsPerPage)
        {
            return Store.Table<Collaborateur>().GetList(criteria, orders, pageNumber, rowsPerPage);
        }

        /// <summary>
        /// Gives the new collaborator its id.
        /// </summary>
        public void Insert(Collaborateur collaborateur, Guid? guidCreateur)
        {
            Store.Table<Collaborateur>().Insert(collaborateur);
        }

        public void Update(Collaborateur collaborateur)
        {
            Store.Table<Collaborateur>().Update(o => o.Id == collaborateur.Id, collaborateur);
        }

        public void Delete(int id)
        {
            if (Store.Table<Collaborateur>().Delete(o => o.Id == id) == 0)
            {
                throw new InvalidOperationException($"Le collaborateur [{id}] est introuvable.");
            }
        }
    }
}
