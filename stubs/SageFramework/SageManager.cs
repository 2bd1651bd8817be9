// Stand-in for the accounting framework (Veldevo.SageFramework), which no registry serves and
// whose accounting system is a host program that is not rebuilt. Compiled into
// WebServices100.Core, whose AuthenticationType and data-contract enums it shares.
using MeldeBex.Core.Interfaces;
using Veldevo.SageFramework.Common;
using Veldevo.SageFramework.DataModel;

namespace Veldevo.SageFramework.Common
{
    public interface ISageManager
    {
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
    }
}
