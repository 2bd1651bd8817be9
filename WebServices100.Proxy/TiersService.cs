using System;
using System.Collections.Generic;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;

namespace WebServices100.Proxy
{
    /// <summary>
    /// Third-party proxy; offers typed lists for clients, suppliers, employees and other third
    /// parties, plus payment-term operations.
    /// </summary>
    public class TiersService : ITiersService
    {
      /// <summary>
      /// Fixed at construction; all calls on this instance share this channel.
      /// </summary>
      private ITiersService channel;

      public TiersService()
      {
         this.channel = ClientHelper.Instance.CreateChannel<ITiersService>();
      }

      public TiersService(string adresse)
      {
         // Empty token when only an address is given.
         this.channel = ClientHelper.Instance.CreateChannel<ITiersService>(adresse,"");
      }
      
      public TiersService(string adresse, string token)
      {
         this.channel = ClientHelper.Instance.CreateChannel<ITiersService>(adresse,token);
      }

      #region
      /// <summary>Retourne un tiers de la société</summary>
      /// <param name="numeroTiers">Numéro du tiers</param>
      /// <returns>Tiers</returns>
      public Tiers GetTiers(string numeroTiers)
      {
         return this.channel.GetTiers(numeroTiers);
      }

      /// <summary>Retourne la liste de tiers de la société</summary>
      /// <returns>La liste des tiers de la société</returns>
      public List<Tiers> GetList(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
      {
         return this.channel.GetList(criteria, orders, pageNumber, rowsPerPage);
      }

      /// <summary>Retourne la liste de tiers clients</summary>
      /// <returns>La liste de tiers clients</returns>
      public List<Client> GetListClient(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
      {
         return this.channel.GetListClient(criteria, orders, pageNumber, rowsPerPage);
      }

      /// <summary>Retourne la liste de tiers fournisseurs</summary>
      /// <returns>La liste de tiers fournisseurs</returns>
      public List<Fournisseur> GetListFournisseur(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
      {
          return this.channel.GetListFournisseur(criteria, orders, pageNumber, rowsPerPage);
      }

      /// <summary>Retourne la liste de tiers salariés</summary>
      /// <returns>La liste de tiers salariés</returns>
      public List<Salarie> GetListSalarie(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
      {
          return this.channel.GetListSalarie(criteria, orders, pageNumber, rowsPerPage);
      }

      /// <summary>Retourne la liste de tiers autres tiers</summary>
      /// <returns>La liste de tiers autres tiers</returns>
      public List<AutresTiers> GetListAutresTiers(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
      {
          return this.channel.GetListAutresTiers(criteria, orders, pageNumber, rowsPerPage);
      }

      /// <summary>Retourne le nombre de tiers</summary>
      /// <returns>Le nombre de de tiers</returns>
      public int GetCount(Criteria criteria = null)
      {
          return this.channel.GetCount(criteria);
      }

      /// <summary>Permet de déterminer les conditions de règlements d'un tiers</summary>
      /// <param name="numeroTiers">Numéro de tiers</param>
      /// <param name="listConditionReglement">Liste des conditon de règlement</param>
      /// <returns>La liste des conditions de règlements</returns>
      public IList<ReglementTiers> DefinirConditionReglement(string numeroTiers, List<ConditionReglement> listConditionReglement, Guid? guidCreateur = null)
      {
         return this.channel.DefinirConditionReglement(numeroTiers, listConditionReglement,guidCreateur);
      }

      /// <summary>Permet d'obtenir les conditions de réglement d'un tiers</summary>
      /// <param name="numeroTiers">Numéro de tiers</param>
      /// <returns>Liste des conditions de règlements</returns>
      public IList<ReglementTiers> GetConditionReglementByNumeroTiers(string numeroTiers)
      {
			return this.channel.GetConditionReglementByNumeroTiers(numeroTiers);
      }

      /// <summary>Permet d'obtenir les conditions de réglement d'un tiers</summary>
      /// <param name="numeroTiers">Numéro de tiers</param>
      /// <returns>Liste des conditions de règlements</returns>
      public IList<ReglementTiers> ConditionReglementByNumeroTiers(string numeroTiers)
      {
			return this.channel.ConditionReglementByNumeroTiers(numeroTiers);
      }


      /// <summary>Permet d'appliquer un modèle de réglement à un tiers</summary>
      /// <param name="numeroTiers">Numéro de tiers</param>
      /// <param name="idModeleReglement">Identifiant du modèle de conditions de règlements permettant de déterminer la liste des conditions de règlements</param>
      public void AppliquerModeleReglement(string numeroTiers, int idModeleReglement, Guid? guidCreateur = null)
      {
         this.channel.AppliquerModeleReglement(numeroTiers, idModeleReglement,guidCreateur);
      }

      /// <summary>Permet de créer un tiers de la société</summary>
      /// <returns>Tiers mis à jour</returns>
      public Tiers Insert(Tiers tiers, Guid? guidCreateur = null)
      {
         return this.channel.Insert(tiers, guidCreateur);
      }

      /// <summary>Permet de mettre à jour un tiers de la société</summary>
      /// <param name="tiers">Tiers</param>
      /// <returns>Tiers mis à jour</returns>
      public Tiers Update(Tiers tiers)
      {
         return this.channel.Update(tiers);
      }

      /// <summary>Permet de supprimer un tiers de la société</summary>
      /// <param name="numeroTiers">Numéro du tiers</param>
      /// <returns>Résultat de la suppression (Si vrai, la suppression à réussie)</returns>
      public bool Delete(string numeroTiers)
      {
         return this.channel.Delete(numeroTiers);
      }

      /// <summary>Retourne un tiers de type client</summary>
      /// <param name="ctnum">Numéro du tiers</param>
      /// <returns>Le tiers demandé</returns>
      public Client Clients(string ctnum)
      {
         return this.channel.Clients(ctnum);
      }

      /// <summary>Retourne un tiers de type fournisseur</summary>
      /// <param name="ctnum">Numéro du tiers</param>
      /// <returns>Le tiers demandé</returns>
      public Fournisseur Fournisseurs(string ctnum)
      {
         return this.channel.Fournisseurs(ctnum);
      }

      /// <summary>Retourne un tiers de type salarié</summary>
      /// <param name="ctnum">Numéro du tiers</param>
      /// <returns>Le tiers demandé</returns>
      public Salarie Salaries(string ctnum)
      {
         return this.channel.Salaries(ctnum);
      }

      /// <summary>Retourne un tiers de type autre</summary>
      /// <param name="ctnum">Numéro du tiers</param>
      /// <returns>Le tiers demandé</returns>
      public AutresTiers AutreTiers(string ctnum)
      {
         return this.channel.AutreTiers(ctnum);
      }
      
      /// <summary>Retourne la liste des clients</summary>
      /// <returns>La liste des tiers de type client</returns>
      public List<Client> ClientsList(int pageNumber = 0, int rowsPerPage = 0)
      {
         return this.channel.ClientsList(pageNumber, rowsPerPage);
      }

      /// <summary>Retourne la liste des fournisseurs</summary>
      /// <returns>La liste des tiers de type fournisseur</returns>
      public List<Fournisseur> FournisseursList(int pageNumber = 0, int rowsPerPage = 0)
      {
         return this.channel.FournisseursList(pageNumber, rowsPerPage);
      }

      /// <summary>Retourne la liste des salariés</summary>
      /// <returns>La liste des tiers de type salarié</returns>
      public List<Salarie> SalariesList(int pageNumber = 0, int rowsPerPage = 0)
      {
         return this.channel.SalariesList(pageNumber, rowsPerPage);
      }

      /// <summary>Retourne la liste des autres tiers</summary>
      /// <returns>La liste des tiers de type autre</returns>
      public List<AutresTiers> AutresTiersList(int pageNumber = 0, int rowsPerPage = 0)
      {
         return this.channel.AutresTiersList(pageNumber, rowsPerPage);
      }

      #endregion

   }
}
