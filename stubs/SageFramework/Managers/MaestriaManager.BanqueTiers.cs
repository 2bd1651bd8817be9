// Part of the accounting framework stand-in (see SageManager.cs): banks of third parties.
using System;
using System.Collections.Generic;
using System.Linq;
using Veldevo.SageFramework.DataModel;

namespace Veldevo.SageFramework.Managers
{
    public partial class MaestriaManager
    {
        public BanqueTiersManager BanqueTiersManager => new BanqueTiersManager(Store);
    }

    /// <summary>
    /// Banks of third parties; one of a third party's banks may be its main bank (EstPrincipale).
    /// </summary>
    public class BanqueTiersManager : StoreManager
    {
        public BanqueTiersManager(SageStore store) : base(store)
        {
        }

        /// <summary>
        /// Deletes the bank; when it was the main bank and setFirstBanqueAsBanquePrincipaleSiPrincipaleSupprimee
        /// is set, the first remaining bank of the third party becomes its main bank.
        /// </summary>
        public void Delete(int id, Guid? guidUtilisateur, bool setFirstBanqueAsBanquePrincipaleSiPrincipaleSupprimee)
        {
            SageTable<BanqueTiers> table = Store.Table<BanqueTiers>();
            BanqueTiers banque = table.Find(o => o.Id == id) ?? throw new InvalidOperationException($"La banque [{id}] est introuvable.");
            table.Delete(o => o.Id == id);
            if (banque.EstPrincipale && setFirstBanqueAsBanquePrincipaleSiPrincipaleSupprimee)
            {
                BanqueTiers first = GetListBanqueTiers(banque.NumeroTiers).FirstOrDefault();
                if (first != null)
                {
                    first.EstPrincipale = true;
                }
            }
        }

        public IEnumerable<BanqueTiers> GetList(Criteria criteria, List<Order> orders, int pageNumber, int rowsPerPage)
        {
            return Store.Table<BanqueTiers>().GetList(criteria, orders, pageNumber, rowsPerPage);
        }

        public IEnumerable<BanqueTiers> GetListBanqueTiers(string numeroTiers)
        {
            return Store.Table<BanqueTiers>().GetList(new CriteriaComparison("NumeroTiers", WebServices100.Model.DataContract.ComparisonOperator.Equal, numeroTiers));
        }

        public BanqueTiers GetBanqueTiers(int id)
        {
            return Store.Table<BanqueTiers>().Find(o => o.Id == id);
        }

        /// <summary>
        /// A bank belongs to a stored third party; gives the new bank its id.
        /// </summary>
        public void Insert(BanqueTiers banqueTiers, Guid? guidCreateur)
        {
            TiersManager.Require(Store, banqueTiers.NumeroTiers);
            Store.Table<BanqueTiers>().Insert(banqueTiers);
        }

        public void Update(BanqueTiers banqueTiers, Guid? guidUtilisateur)
        {
            Store.Table<BanqueTiers>().Update(o => o.Id == banqueTiers.Id, banqueTiers);
        }
    }
}
