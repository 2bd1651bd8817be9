// Part of the accounting framework stand-in (see SageManager.cs): the banks, their accounts and
// their contacts. Accounts and contacts are rows of their own tables, keyed to a bank by IdBanque.
using System;
using System.Collections.Generic;
using Veldevo.SageFramework.DataModel;

namespace Veldevo.SageFramework.Managers
{
    public partial class MaestriaManager
    {
        public BanqueManager BanqueManager => new BanqueManager(Store);
        public CompteBancaireManager CompteBancaireManager => new CompteBancaireManager(Store);
        public ContactBanqueManager ContactBanqueManager => new ContactBanqueManager(Store);
    }

    public class BanqueManager : StoreManager
    {
        public BanqueManager(SageStore store) : base(store)
        {
        }

        public Banque GetById(int id)
        {
            return Store.Table<Banque>().Find(o => o.Id == id);
        }

        public Banque GetByAbrege(string abrege)
        {
            return Store.Table<Banque>().Find(o => string.Equals(o.Abrege, abrege, StringComparison.OrdinalIgnoreCase));
        }

        public List<Banque> GetList(Criteria criteria, List<Order> orders, int pageNumber, int rowsPerPage)
        {
            return Store.Table<Banque>().GetList(criteria, orders, pageNumber, rowsPerPage);
        }

        public void Insert(Banque banque, Guid? guidCreateur)
        {
            Store.Table<Banque>().Insert(banque);
        }

        public void Update(Banque banque)
        {
            Store.Table<Banque>().Update(o => o.Id == banque.Id, banque);
        }

        public void Delete(int id)
        {
            Store.Table<Banque>().Delete(o => o.Id == id);
        }

        public void Delete(string abrege)
        {
            Store.Table<Banque>().Delete(o => string.Equals(o.Abrege, abrege, StringComparison.OrdinalIgnoreCase));
        }
    }

    public class CompteBancaireManager : StoreManager
    {
        public CompteBancaireManager(SageStore store) : base(store)
        {
        }

        public CompteBancaire GetById(int id)
        {
            return Store.Table<CompteBancaire>().Find(o => o.Id == id);
        }

        public CompteBancaire GetByAbrege(string abrege)
        {
            return Store.Table<CompteBancaire>().Find(o => string.Equals(o.Abrege, abrege, StringComparison.OrdinalIgnoreCase));
        }

        public List<CompteBancaire> GetList(Criteria criteria, List<Order> orders, int pageNumber, int rowsPerPage)
        {
            return Store.Table<CompteBancaire>().GetList(criteria, orders, pageNumber, rowsPerPage);
        }

        public List<CompteBancaire> GetListByBanque(int idBanque)
        {
            return Store.Table<CompteBancaire>().FindAll(o => o.IdBanque == idBanque);
        }

        public void Insert(CompteBancaire compteBancaire, Guid? guidCreateur)
        {
            Store.Table<CompteBancaire>().Insert(compteBancaire);
        }

        public void Update(CompteBancaire compteBancaire, Guid? guidUtilisateur)
        {
            Store.Table<CompteBancaire>().Update(o => o.Id == compteBancaire.Id, compteBancaire);
        }

        public void Delete(int id, Guid? guidUtilisateur)
        {
            Store.Table<CompteBancaire>().Delete(o => o.Id == id);
        }
    }

    public class ContactBanqueManager : StoreManager
    {
        public ContactBanqueManager(SageStore store) : base(store)
        {
        }

        public ContactBanque GetContactBanque(int idContact)
        {
            return Store.Table<ContactBanque>().Find(o => o.Id == idContact);
        }

        public int GetCount(Criteria criteria)
        {
            return Store.Table<ContactBanque>().GetCount(criteria);
        }

        public List<ContactBanque> GetList(Criteria criteria, List<Order> orders, int pageNumber, int rowsPerPage)
        {
            return Store.Table<ContactBanque>().GetList(criteria, orders, pageNumber, rowsPerPage);
        }

        public List<ContactBanque> GetListByBanque(int idBanque, List<Order> orders)
        {
            return Store.Table<ContactBanque>().GetList(new CriteriaComparison("IdBanque", WebServices100.Model.DataContract.ComparisonOperator.Equal, idBanque), orders);
        }

        public void Insert(ContactBanque contact, Guid? guidCreateur)
        {
            Store.Table<ContactBanque>().Insert(contact);
        }

        public void Update(ContactBanque contact)
        {
            Store.Table<ContactBanque>().Update(o => o.Id == contact.Id, contact);
        }

        public void Delete(int idContact)
        {
            Store.Table<ContactBanque>().Delete(o => o.Id == idContact);
        }
    }
}
