using System;
using System.Collections.Generic;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;
using System.ServiceModel;

namespace WebServices100.Proxy
{
    public class CollaborateurService : ICollaborateurService
    {
        private ICollaborateurService channel;

        public CollaborateurService()
        {
            this.channel = ClientHelper.Instance.CreateChannel<ICollaborateurService>();
        }

        public CollaborateurService(string adresse)
        {
            this.channel = ClientHelper.Instance.CreateChannel<ICollaborateurService>(adresse, "");
        }

        public CollaborateurService(string adresse,string token)
        {
            this.channel = ClientHelper.Instance.CreateChannel<ICollaborateurService>(adresse, token);
        }

        /// <summary>
        /// Looks up by string id, while GetCollaborateur and Delete take an int; the proxy does not
        /// convert between them.
        /// </summary>
        public Collaborateur CollaborateursById(string id)
        {
            return channel.CollaborateursById(id);
        }

        public List<Collaborateur> Collaborateurs(int pageNumber = 0, int rowsPerPage = 0)
        {
            return channel.Collaborateurs(pageNumber, rowsPerPage);
        }

        public bool Delete(int id)
        {
            return channel.Delete(id);
        }

        public Collaborateur GetCollaborateur(int id)
        {
            return channel.GetCollaborateur(id);
        }

        public int GetCount(Criteria criteria = null)
        {
            return channel.GetCount(criteria);
        }

        public List<Collaborateur> GetList(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            return channel.GetList(criteria, orders, pageNumber, rowsPerPage);
        }

        /// <summary>
        /// Insert accepts an optional creator Guid, sent as null when omitted.
        /// </summary>
        public Collaborateur Insert(Collaborateur collaborateur, Guid? guidCreateur = null)
        {
            return channel.Insert(collaborateur, guidCreateur);
        }

        /// <summary>
        /// Update takes only the collaborator, so no user identifier is forwarded with it.
        /// </summary>
        public Collaborateur Update(Collaborateur collaborateur)
        {
            return channel.Update(collaborateur);
        }
    }
}
