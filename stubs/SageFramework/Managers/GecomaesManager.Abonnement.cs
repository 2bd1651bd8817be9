// Part of the accounting framework stand-in (see SageManager.cs): the subscriptions, with their
// header, lines (one table per line kind, numbered together), history and payment conditions.
using System;
using System.Collections.Generic;
using System.Linq;
using Veldevo.SageFramework.DataModel;
using WebServices100.Model.DataContract;
using Abonnement = Veldevo.SageFramework.DataModel.Abonnement;
using AbonnementEntete = Veldevo.SageFramework.DataModel.AbonnementEntete;
using AbonnementLigne = Veldevo.SageFramework.DataModel.AbonnementLigne;
using AbonnementLigneArticle = Veldevo.SageFramework.DataModel.AbonnementLigneArticle;
using AbonnementLigneTexte = Veldevo.SageFramework.DataModel.AbonnementLigneTexte;
using AbonnementLigneTotal = Veldevo.SageFramework.DataModel.AbonnementLigneTotal;
using AbonnementPeriode = Veldevo.SageFramework.DataModel.AbonnementPeriode;
using ConditionReglement = Veldevo.SageFramework.DataModel.ConditionReglement;
using Criteria = Veldevo.SageFramework.DataModel.Criteria;
using MotifResiliation = Veldevo.SageFramework.DataModel.MotifResiliation;
using Order = Veldevo.SageFramework.DataModel.Order;
using ParametresInsertAbonnement = Veldevo.SageFramework.DataModel.ParametresInsertAbonnement;
using ParametresUpdateAbonnement = Veldevo.SageFramework.DataModel.ParametresUpdateAbonnement;

namespace Veldevo.SageFramework.Managers
{
    public partial class GecomaesManager
    {
        public AbonnementManager AbonnementManager => new AbonnementManager(Store);
    }

    public class AbonnementManager : StoreManager
    {
        public AbonnementManager(SageStore store) : base(store)
        {
        }

        public IList<Abonnement> GetAbonnementList(Criteria criteria, List<Order> orders, int pageNumber, int rowsPerPage)
        {
            return Store.Table<Abonnement>().GetList(criteria, orders, pageNumber, rowsPerPage);
        }

        public Abonnement GetAbonnementById(int idAbonnement)
        {
            return Store.Table<Abonnement>().Find(o => o.Id == idAbonnement);
        }

        public AbonnementEntete GetEnteteByIdAbonnement(int idAbonnement)
        {
            return Store.Table<AbonnementEntete>().Find(o => o.IdAbonnement == idAbonnement);
        }

        public IList<AbonnementPeriode> GetHistoriqueByIdAbonnement(int idAbonnement)
        {
            return Store.Table<AbonnementPeriode>().FindAll(o => o.IdAbonnement == idAbonnement);
        }

        public IList<AbonnementLigne> GetListAbonnementLigneByIdAbonnement(int idAbonnement)
        {
            return Lignes().Where(o => o.IdAbonnement == idAbonnement).OrderBy(o => o.Id).ToList();
        }

        public IList<Abonnement> GetModeleAbonnementListByTypeTiers(AbonnementTypeTiers abonnementTypeTiers)
        {
            return Store.Table<Abonnement>().FindAll(o => o.AbonnementType == AbonnementType.Modele && o.AbonnementTypeTiers == abonnementTypeTiers);
        }

        public IList<MotifResiliation> GetMotifResiliationList()
        {
            return Store.Table<MotifResiliation>().GetList();
        }

        /// <summary>
        /// Stores the subscription, its header and its lines; gives the new subscription's id.
        /// </summary>
        public int Insert(Abonnement abonnement, AbonnementEntete entete, List<AbonnementLigne> lignes, Guid? guidCreateur, ParametresInsertAbonnement paramInsert)
        {
            Store.Table<Abonnement>().Insert(abonnement);
            entete.IdAbonnement = abonnement.Id;
            Store.Table<AbonnementEntete>().Insert(entete);
            lignes.ForEach(o => o.IdAbonnement = abonnement.Id);
            InsertLignes(lignes, guidCreateur);
            return abonnement.Id;
        }

        public Abonnement Update(Abonnement abonnement, ParametresUpdateAbonnement paramUpdate)
        {
            return Store.Table<Abonnement>().Update(o => o.Id == abonnement.Id, abonnement);
        }

        public AbonnementEntete UpdateEnteteAbonnement(AbonnementEntete entete, Guid? guidUtilisateur)
        {
            return Store.Table<AbonnementEntete>().Update(o => o.IdAbonnement == entete.IdAbonnement, entete);
        }

        public void UpdateLignesAbonnement(List<AbonnementLigne> lignes, Guid? guidUtilisateur)
        {
            foreach (AbonnementLigne ligne in lignes)
            {
                switch (ligne)
                {
                    case AbonnementLigneArticle article:
                        Store.Table<AbonnementLigneArticle>().Update(o => o.Id == article.Id, article);
                        break;
                    case AbonnementLigneTexte texte:
                        Store.Table<AbonnementLigneTexte>().Update(o => o.Id == texte.Id, texte);
                        break;
                    case AbonnementLigneTotal total:
                        Store.Table<AbonnementLigneTotal>().Update(o => o.Id == total.Id, total);
                        break;
                }
            }
        }

        public void InsertLignes(List<AbonnementLigne> lignes, Guid? guidCreateur)
        {
            foreach (AbonnementLigne ligne in lignes)
            {
                // The three line tables share one numbering.
                if (ligne.Id == 0)
                {
                    ligne.Id = Lignes().Select(o => o.Id).DefaultIfEmpty(0).Max() + 1;
                }
                switch (ligne)
                {
                    case AbonnementLigneArticle article:
                        Store.Table<AbonnementLigneArticle>().Insert(article);
                        break;
                    case AbonnementLigneTexte texte:
                        Store.Table<AbonnementLigneTexte>().Insert(texte);
                        break;
                    case AbonnementLigneTotal total:
                        Store.Table<AbonnementLigneTotal>().Insert(total);
                        break;
                }
            }
        }

        /// <summary>
        /// Replaces the payment conditions of the subscription; gives the stored conditions.
        /// </summary>
        public IList<ConditionReglement> DefinirConditionReglement(int idAbonnement, List<ConditionReglement> conditions)
        {
            SageTable<AbonnementConditionReglement> table = Store.Table<AbonnementConditionReglement>();
            table.Delete(o => o.IdAbonnement == idAbonnement);
            table.Insert(new AbonnementConditionReglement { IdAbonnement = idAbonnement, Conditions = conditions });
            return conditions;
        }

        public IList<ConditionReglement> GetConditionReglementByAbonnementId(int idAbonnement)
        {
            return Store.Table<AbonnementConditionReglement>().Find(o => o.IdAbonnement == idAbonnement)?.Conditions ?? new List<ConditionReglement>();
        }

        /// <summary>
        /// Adds the periods to the subscription's history.
        /// </summary>
        public void DefinirHistorique(int idAbonnement, List<AbonnementPeriode> periodes)
        {
            foreach (AbonnementPeriode periode in periodes)
            {
                periode.IdAbonnement = idAbonnement;
                Store.Table<AbonnementPeriode>().Insert(periode);
            }
        }

        public void DeleteAbonnementsPeriodes(List<int> idPeriodeAbonnementList)
        {
            Store.Table<AbonnementPeriode>().Delete(o => idPeriodeAbonnementList.Contains(o.Id));
        }

        private IEnumerable<AbonnementLigne> Lignes()
        {
            return Store.Table<AbonnementLigneArticle>().GetList().Cast<AbonnementLigne>()
                .Concat(Store.Table<AbonnementLigneTexte>().GetList())
                .Concat(Store.Table<AbonnementLigneTotal>().GetList());
        }
    }
}
