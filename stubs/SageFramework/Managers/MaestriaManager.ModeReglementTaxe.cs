// Part of the accounting framework stand-in (see SageManager.cs): the payment methods and the
// taxes.
using System;
using System.Collections.Generic;
using Veldevo.SageFramework.DataModel;

namespace Veldevo.SageFramework.Managers
{
    public partial class MaestriaManager
    {
        public LookupManager<ModeReglement> ModeReglementManager => new LookupManager<ModeReglement>(Store);
        public TaxeManager TaxeManager => new TaxeManager(Store);
    }

    public class TaxeManager : StoreManager
    {
        public TaxeManager(SageStore store) : base(store)
        {
        }

        public Taxe GetById(int id)
        {
            return Store.Table<Taxe>().Find(o => o.Id == id);
        }

        public Taxe GetByCode(string code)
        {
            return Store.Table<Taxe>().Find(o => string.Equals(o.Code, code, StringComparison.OrdinalIgnoreCase));
        }

        public List<Taxe> GetList(Criteria criteria, List<Order> orders, int pageNumber, int rowsPerPage)
        {
            return Store.Table<Taxe>().GetList(criteria, orders, pageNumber, rowsPerPage);
        }
    }
}
