/*
 * Declares the WCF operations for collaborators. They read one by integer id, count and list with
 * criteria, sort orders and paging, insert, update and delete.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using WebServices100.Model.DataContract;

namespace WebServices100.ServiceContracts.ServiceContract
{
    [ServiceContract]
    public interface ICollaborateurService
    {
        /// <summary>
        /// String-id form of GetCollaborateur, which takes an int.
        /// </summary>
        [OperationContract]
        Collaborateur CollaborateursById(string id);

        [OperationContract]
        List<Collaborateur> Collaborateurs(int pageNumber = 0, int rowsPerPage = 0);

        /// <summary>
        /// Keyed by the integer id and returns a bool.
        /// </summary>
        [OperationContract]
        bool Delete(int id);

        [OperationContract]
        Collaborateur GetCollaborateur(int id);

        [OperationContract]
        int GetCount(Criteria criteria = null);

        [OperationContract]
        List<Collaborateur> GetList(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0);

        /// <summary>
        /// The creator guid is optional, while Update takes no user guid at all.
        /// </summary>
        [OperationContract]
        Collaborateur Insert(Collaborateur collaborateur, Guid? guidCreateur = null);

        [OperationContract]
        Collaborateur Update(Collaborateur collaborateur);
    }
}
