/*
 * Implements the subscription contract by holding one object of that same contract and forwarding
 * every call to it, with arguments and return values unchanged. That object comes from
 * ClientHelper.Instance.CreateChannel, and the three constructors differ only in the overload they
 * call: no argument, an address, or an address plus a token. No method adds validation,
 * conversion, caching or exception handling, so nulls, zeros and exceptions reach the caller
 * exactly as the channel produces them. The channel is set once per instance and never replaced,
 * so using a different address or token means creating a new instance.
 */
using System.Collections.Generic;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;

namespace WebServices100.Proxy
{
    public class AbonnementService : IAbonnementService
    {
        /// <summary>
        /// Assigned by whichever constructor runs and read by every method; no member of this class
        /// reassigns it afterwards.
        /// </summary>
        private IAbonnementService channel;

        public AbonnementService()
        {
            channel = ClientHelper.Instance.CreateChannel<IAbonnementService>();
        }

        public AbonnementService(string adresse)
        {
            channel = ClientHelper.Instance.CreateChannel<IAbonnementService>(adresse);
        }

        public AbonnementService(string adresse, string token)
        {
            channel = ClientHelper.Instance.CreateChannel<IAbonnementService>(adresse, token);
        }

        /// <summary>
        /// The defaults shown (null criteria and orders, page 0, 0 rows) apply only when the caller
        /// holds an AbonnementService reference; a call made through IAbonnementService uses the
        /// interface's own defaults, a C# rule for optional parameters. Either way the values are
        /// forwarded untouched, so the channel decides what 0 means for paging.
        /// </summary>
        public IList<Abonnement> GetAbonnementList(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            return channel.GetAbonnementList(criteria, orders, pageNumber, rowsPerPage);
        }

        public IList<Abonnement> AbonnementList(int pageNumber = 0, int rowsPerPage = 0)
        {
            return channel.AbonnementList(pageNumber, rowsPerPage);
        }

        public Abonnement GetAbonnementById(int idAbonnement)
        {
            return channel.GetAbonnementById(idAbonnement);
        }

        public IList<Abonnement> GetModeleAbonnementListByTypeTiers(AbonnementTypeTiers abonnementTypeTiers)
        {
            return channel.GetModeleAbonnementListByTypeTiers(abonnementTypeTiers);
        }

        public IList<Abonnement> ModelesAbonnementByTypeTiers(string abonnementTypeTiers)
        {
            return channel.ModelesAbonnementByTypeTiers(abonnementTypeTiers);
        }

        /// <summary>
        /// The returned int is whatever the channel returns. guidCreateur and paramInsert default
        /// to null and are forwarded as null rather than filled in here.
        /// </summary>
        public int Insert(Abonnement abonnement, AbonnementEntete entete, List<AbonnementLigne> ligneList, System.Guid? guidCreateur = null, ParametresInsertAbonnement paramInsert = null)
        {
            return channel.Insert(abonnement, entete, ligneList, guidCreateur, paramInsert);
        }

        public AbonnementEntete GetEnteteByIdAbonnement(int idAbonnement)
        {
            return channel.GetEnteteByIdAbonnement(idAbonnement);
        }

        /// <summary>
        /// Takes the identifier as a string, unlike GetEnteteByIdAbonnement, which takes an int;
        /// the same holds for the other string-keyed variants in this class. The string is not
        /// parsed here, so an empty or non-numeric value is sent on as given.
        /// </summary>
        public AbonnementEntete EnteteAbonnementByIdAbonnement(string idAbonnement)
        {
            return channel.EnteteAbonnementByIdAbonnement(idAbonnement);
        }

        public IList<AbonnementLigne> GetListAbonnementLigneByIdAbonnement(int idAbonnement)
        {
            return channel.GetListAbonnementLigneByIdAbonnement(idAbonnement);
        }

        public IList<AbonnementLigne> ListAbonnementLigneByIdAbonnement(string idAbonnement)
        {
            return channel.ListAbonnementLigneByIdAbonnement(idAbonnement);
        }

        public IList<MotifResiliation> GetMotifResiliationList()
        {
            return channel.GetMotifResiliationList();
        }

        public IList<AbonnementPeriode> GetHistoriqueByIdAbonnement(int idAbonnement)
        {
            return channel.GetHistoriqueByIdAbonnement(idAbonnement);
        }

        public IList<AbonnementPeriode> HistoriqueByIdAbonnement(string idAbonnement)
        {
            return channel.HistoriqueByIdAbonnement(idAbonnement);
        }

        /// <summary>
        /// Returns the channel's list as it is; this wrapper does not compare it with
        /// listConditionReglement or copy either list.
        /// </summary>
        public IList<ConditionReglement> DefinirConditionReglement(int idAbonnement, List<ConditionReglement> listConditionReglement)
        {
            return channel.DefinirConditionReglement(idAbonnement, listConditionReglement);
        }

        public IList<ConditionReglement> GetConditionReglementByIdAbonnement(int idAbonnement)
        {
            return channel.GetConditionReglementByIdAbonnement(idAbonnement);
        }

        public IList<ConditionReglement> ConditionReglementByIdAbonnement(string idAbonnement)
        {
            return channel.ConditionReglementByIdAbonnement(idAbonnement);
        }

        public Abonnement Update(Abonnement abonnement, ParametresUpdateAbonnement paramUpdate = null)
        {
            return channel.Update(abonnement, paramUpdate);
        }

        /// <summary>
        /// Returns nothing, unlike Update and UpdateEnteteAbonnement, which pass back the channel's
        /// result. With no try/catch, any exception from the channel propagates to the caller.
        /// </summary>
        public void UpdateLignesAbonnement(List<AbonnementLigne> lignes, System.Guid? guidUtilisateur = null)
        {
            channel.UpdateLignesAbonnement(lignes, guidUtilisateur);
        }

        public AbonnementEntete UpdateEnteteAbonnement(AbonnementEntete entete, System.Guid? guidUtilisateur = null)
        {
            return channel.UpdateEnteteAbonnement(entete, guidUtilisateur);
        }

        public void DefinirHistorique(int idAbonnement, List<AbonnementPeriode> periodes)
        {
            channel.DefinirHistorique(idAbonnement, periodes);
        }

        public void DeleteAbonnementsPeriodes(List<int> idPeriodeAbonnementList)
        {
            channel.DeleteAbonnementsPeriodes(idPeriodeAbonnementList);
        }

        /// <summary>
        /// guidCreateur has no default here, unlike in Insert, so callers must pass a value
        /// explicitly, even if that value is null.
        /// </summary>
        public void InsertLignes(List<AbonnementLigne> lignes, System.Guid? guidCreateur)
        {
            channel.InsertLignes(lignes, guidCreateur);
        }
    }
}
