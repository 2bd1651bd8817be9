// Stand-in for the accounting framework (Veldevo.SageFramework), which no registry serves and
// whose accounting system is a host program that is not rebuilt. Compiled into
// WebServices100.Core, whose AuthenticationType and data-contract enums it shares. The company
// data lives in a SageStore (SageStore.cs), loaded from the JSON file named by the configuration.
using MeldeBex.Core.Interfaces;
using Veldevo.SageFramework.Common;
using Veldevo.SageFramework.DataModel;
using Veldevo.SageFramework.Managers;

namespace Veldevo.SageFramework.Common
{
    public interface ISageManager
    {
        CommonManager CommonManager { get; }
        GecomaesManager Gecomaes { get; }
        InfoLibreManager InfoLibreManager { get; }
        MaestriaManager Maestria { get; }
        SqlManager SqlManager { get; }
        UserManager UserManager { get; }
    }
}

namespace Veldevo.SageFramework.DataModel
{
    /// <summary>
    /// Connection settings of one company (environment).
    /// </summary>
    public class SageConfig
    {
        public string DbName { get; set; }
        public string ServerName { get; set; }
        public WebServices100.Model.DataContract.VersionSage VersionSage { get; set; }
        public WebServices100.Core.Configuration.AuthenticationType AuthenticationType { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string GescomDefaultUserName { get; set; }
        public string MaestriaDefaultUserName { get; set; }
        public string SchemaName { get; set; }
    }
}

namespace Veldevo.SageFramework
{
    public class SageManager : ISageManager
    {
        public SageManager(SageConfig config, ILicenseManagement license)
        {
            this.Config = config;
            this.License = license;
        }

        public SageConfig Config { get; }
        public ILicenseManagement License { get; }

        public CommonManager CommonManager => new CommonManager(SageStore.For(this.Config));
        public GecomaesManager Gecomaes => new GecomaesManager(SageStore.For(this.Config));
        public InfoLibreManager InfoLibreManager => new InfoLibreManager(SageStore.For(this.Config));
        public MaestriaManager Maestria => new MaestriaManager(SageStore.For(this.Config));
        public SqlManager SqlManager => new SqlManager(this.Config);
        public UserManager UserManager => new UserManager(SageStore.For(this.Config));
    }
}

namespace Veldevo.SageFramework.Managers
{
    public abstract class StoreManager
    {
        protected StoreManager(SageStore store)
        {
            this.Store = store;
        }

        protected SageStore Store { get; }

        /// <summary>
        /// Keys and names compare without case, as the database does.
        /// </summary>
        protected static bool Same(string a, string b)
        {
            return string.Equals(a, b, System.StringComparison.OrdinalIgnoreCase);
        }
    }

    /// <summary>
    /// Commercial management part; each sub-manager is added by its own file.
    /// </summary>
    public partial class GecomaesManager : StoreManager
    {
        public GecomaesManager(SageStore store) : base(store)
        {
        }
    }

    /// <summary>
    /// Accounting part; each sub-manager is added by its own file.
    /// </summary>
    public partial class MaestriaManager : StoreManager
    {
        public MaestriaManager(SageStore store) : base(store)
        {
        }
    }
}

namespace Veldevo.SageFramework.BusinessManagement
{
    /// <summary>
    /// The framework's business namespace, which a mapper imports; none of its members is used.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Veldevo.SageFramework.Common.Extensions
{
    /// <summary>
    /// The framework's extension namespace, which some mappers import; none of its members is used.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}
