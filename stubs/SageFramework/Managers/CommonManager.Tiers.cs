// Part of the accounting framework stand-in (see SageManager.cs): third parties and their contacts.
using System;
using System.Collections.Generic;
using System.Linq;
using Omu.ValueInjecter;
using Veldevo.SageFramework.DataModel;

namespace Veldevo.SageFramework.Managers
{
    public partial class CommonManager
    {
        public TiersManager TiersManager => new TiersManager(Store);
        public ContactTiersManager ContactTiersManager => new ContactTiersManager(Store);
    }

    /// <summary>
    /// Third parties of every kind: each kind has its own table, the lists of every kind read
    /// their union.
    /// </summary>
    public class TiersManager : StoreManager
    {
        public TiersManager(SageStore store) : base(store)
        {
        }

        /// <summary>
        /// The stored third party with that number, or an error when there is none.
        /// </summary>
        internal static Tiers Require(SageStore store, string numeroTiers)
        {
            return new TiersManager(store).GetTiers(numeroTiers) ?? throw new InvalidOperationException($"Le tiers [{numeroTiers}] est introuvable.");
        }

        private static Func<Tiers, bool> ByNumero(string numeroTiers)
        {
            return o => string.Equals(o.NumeroTiers, numeroTiers, StringComparison.OrdinalIgnoreCase);
        }

        private SageTable<Tiers> All()
        {
            return new SageTable<Tiers>(Store.Table<Client>().GetList().Cast<Tiers>()
                .Concat(Store.Table<Fournisseur>().GetList())
                .Concat(Store.Table<Salarie>().GetList())
                .Concat(Store.Table<AutreTiers>().GetList()).ToList());
        }

        public Tiers GetTiers(string numeroTiers)
        {
            return All().Find(ByNumero(numeroTiers));
        }

        public Tiers GetTiersByType(string numeroTiers, TypeTiers typeTiers)
        {
            switch (typeTiers)
            {
                case TypeTiers.Client: return Store.Table<Client>().Find(ByNumero(numeroTiers));
                case TypeTiers.Fournisseur: return Store.Table<Fournisseur>().Find(ByNumero(numeroTiers));
                case TypeTiers.Salarie: return Store.Table<Salarie>().Find(ByNumero(numeroTiers));
                default: return Store.Table<AutreTiers>().Find(ByNumero(numeroTiers));
            }
        }

        public IEnumerable<Tiers> GetList(Criteria criteria, List<Order> orders, int pageNumber, int rowsPerPage)
        {
            return All().GetList(criteria, orders, pageNumber, rowsPerPage);
        }

        public IEnumerable<Client> GetListClient(Criteria criteria, List<Order> orders, int pageNumber, int rowsPerPage)
        {
            return Store.Table<Client>().GetList(criteria, orders, pageNumber, rowsPerPage);
        }

        public IEnumerable<Fournisseur> GetListFournisseur(Criteria criteria, List<Order> orders, int pageNumber, int rowsPerPage)
        {
            return Store.Table<Fournisseur>().GetList(criteria, orders, pageNumber, rowsPerPage);
        }

        public IEnumerable<Salarie> GetListSalarie(Criteria criteria, List<Order> orders, int pageNumber, int rowsPerPage)
        {
            return Store.Table<Salarie>().GetList(criteria, orders, pageNumber, rowsPerPage);
        }

        public IEnumerable<AutreTiers> GetListAutresTiers(Criteria criteria, List<Order> orders, int pageNumber, int rowsPerPage)
        {
            return Store.Table<AutreTiers>().GetList(criteria, orders, pageNumber, rowsPerPage);
        }

        public int GetCount(Criteria criteria)
        {
            return All().GetCount(criteria);
        }

        /// <summary>
        /// The number is the key of every kind: a number already used is refused.
        /// </summary>
        public void Insert(Tiers tiers, Guid? guidCreateur)
        {
            if (GetTiers(tiers.NumeroTiers) != null)
            {
                throw new InvalidOperationException($"Le tiers [{tiers.NumeroTiers}] existe déjà.");
            }
            if (tiers is Client client) Store.Table<Client>().Insert(client);
            else if (tiers is Fournisseur fournisseur) Store.Table<Fournisseur>().Insert(fournisseur);
            else if (tiers is Salarie salarie) Store.Table<Salarie>().Insert(salarie);
            else Store.Table<AutreTiers>().Insert((AutreTiers)tiers);
        }

        /// <summary>
        /// Replaces the stored third party of the same number and kind; the price category and the
        /// collaborator, which the data contract does not carry, keep their stored values.
        /// </summary>
        public void Update(Tiers tiers)
        {
            Tiers stored = GetTiers(tiers.NumeroTiers);
            if (stored != null)
            {
                tiers.IdCategorieTarifaire = stored.IdCategorieTarifaire;
                tiers.IdCollaborateur = stored.IdCollaborateur;
            }
            if (tiers is Client client) Store.Table<Client>().Update(ByNumero(tiers.NumeroTiers), client);
            else if (tiers is Fournisseur fournisseur) Store.Table<Fournisseur>().Update(ByNumero(tiers.NumeroTiers), fournisseur);
            else if (tiers is Salarie salarie) Store.Table<Salarie>().Update(ByNumero(tiers.NumeroTiers), salarie);
            else Store.Table<AutreTiers>().Update(ByNumero(tiers.NumeroTiers), (AutreTiers)tiers);
        }

        public void Delete(string numeroTiers)
        {
            int count = Store.Table<Client>().Delete(ByNumero(numeroTiers)) + Store.Table<Fournisseur>().Delete(ByNumero(numeroTiers))
                + Store.Table<Salarie>().Delete(ByNumero(numeroTiers)) + Store.Table<AutreTiers>().Delete(ByNumero(numeroTiers));
            if (count == 0)
            {
                throw new InvalidOperationException($"Le tiers [{numeroTiers}] est introuvable.");
            }
        }

        public IList<ReglementTiers> GetConditionReglementByNumeroTiers(string numeroTiers)
        {
            return Store.Table<ReglementTiers>().FindAll(o => string.Equals(o.NumeroTiers, numeroTiers, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The given terms replace the third party's terms.
        /// </summary>
        public IList<ReglementTiers> DefinirConditionReglement(string numeroTiers, List<ConditionReglement> conditions, Guid? guidCreateur)
        {
            Tiers tiers = Require(Store, numeroTiers);
            SageTable<ReglementTiers> table = Store.Table<ReglementTiers>();
            table.Delete(o => string.Equals(o.NumeroTiers, tiers.NumeroTiers, StringComparison.OrdinalIgnoreCase));
            foreach (ConditionReglement condition in conditions ?? new List<ConditionReglement>())
            {
                ReglementTiers reglement = new ReglementTiers();
                reglement.InjectFrom(condition);
                reglement.NumeroTiers = tiers.NumeroTiers;
                table.Insert(reglement);
            }
            return GetConditionReglementByNumeroTiers(tiers.NumeroTiers);
        }

        /// <summary>
        /// The terms of the payment model replace the third party's terms.
        /// </summary>
        public void AppliquerModeleReglement(string numeroTiers, int idModeleReglement, Guid? guidCreateur)
        {
            if (Store.Table<ModeleReglement>().Find(o => o.Id == idModeleReglement) == null)
            {
                throw new InvalidOperationException($"Le modèle de règlement [{idModeleReglement}] est introuvable.");
            }
            DefinirConditionReglement(numeroTiers, Store.Table<ConditionReglementModele>().FindAll(o => o.IdModeleReglement == idModeleReglement).Cast<ConditionReglement>().ToList(), guidCreateur);
        }
    }

    /// <summary>
    /// Contacts of third parties, keyed by the third party's number and the contact's id.
    /// </summary>
    public class ContactTiersManager : StoreManager
    {
        public ContactTiersManager(SageStore store) : base(store)
        {
        }

        private static Func<ContactTiers, bool> ByKey(string numeroTiers, int idContact)
        {
            return o => string.Equals(o.NumeroTiers, numeroTiers, StringComparison.OrdinalIgnoreCase) && o.Id == idContact;
        }

        public ContactTiers GetContactTiers(string numeroTiers, int idContact)
        {
            return Store.Table<ContactTiers>().Find(ByKey(numeroTiers, idContact));
        }

        public IEnumerable<ContactTiers> GetList(Criteria criteria, List<Order> orders, int pageNumber, int rowsPerPage)
        {
            return Store.Table<ContactTiers>().GetList(criteria, orders, pageNumber, rowsPerPage);
        }

        public ContactTiers CheckContactTiers(string numeroTiers, string nom, string prenom)
        {
            return Store.Table<ContactTiers>().Find(o => string.Equals(o.NumeroTiers, numeroTiers, StringComparison.OrdinalIgnoreCase)
                && string.Equals(o.Nom, nom, StringComparison.OrdinalIgnoreCase) && string.Equals(o.Prenom, prenom, StringComparison.OrdinalIgnoreCase));
        }

        public IEnumerable<ContactTiers> GetListByTiers(string numeroTiers, List<Order> orders)
        {
            return Store.Table<ContactTiers>().GetList(new CriteriaComparison("NumeroTiers", WebServices100.Model.DataContract.ComparisonOperator.Equal, numeroTiers), orders);
        }

        public int GetCount(Criteria criteria)
        {
            return Store.Table<ContactTiers>().GetCount(criteria);
        }

        /// <summary>
        /// A contact belongs to a stored third party.
        /// </summary>
        public void Insert(ContactTiers contact, Guid? guidCreateur)
        {
            TiersManager.Require(Store, contact.NumeroTiers);
            Store.Table<ContactTiers>().Insert(contact);
        }

        public void Update(ContactTiers contact)
        {
            Store.Table<ContactTiers>().Update(ByKey(contact.NumeroTiers, contact.Id), contact);
        }

        public void Delete(string numeroTiers, int idContact)
        {
            if (Store.Table<ContactTiers>().Delete(ByKey(numeroTiers, idContact)) == 0)
            {
                throw new InvalidOperationException($"Le contact [{idContact}] du tiers [{numeroTiers}] est introuvable.");
            }
        }
    }
}
