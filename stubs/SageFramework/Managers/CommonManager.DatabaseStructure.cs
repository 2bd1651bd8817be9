// Part of the accounting framework stand-in (see SageManager.cs): what the company's database
// holds.
using System.Linq;
using Veldevo.SageFramework.DataModel;

namespace Veldevo.SageFramework.Managers
{
    public partial class CommonManager
    {
        public DatabaseStructureManager DatabaseStructureManager => new DatabaseStructureManager(Store);
    }

    public class DatabaseStructureManager : StoreManager
    {
        public DatabaseStructureManager(SageStore store) : base(store)
        {
        }

        /// <summary>
        /// True when the company data says its commercial part is installed.
        /// </summary>
        public bool HaveGescomInstalled()
        {
            return Store.Table<DatabaseStructure>().GetList().Any(o => o.GescomInstalled);
        }
    }
}
