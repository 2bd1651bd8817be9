using System.Threading.Tasks;
using Keygen.WebClient;
using MeldeBex.Core.Interfaces;
using WebServices100.Core.Properties;

namespace WebServices100.Core.Helpers
{
    /// <summary>
    /// Asks the licence server for the licence of the account saved in the LicenceData setting.
    /// </summary>
    public sealed class LicenseHelper
    {
        public static LicenseHelper Instance { get; } = new LicenseHelper();

        /// <summary>
        /// Licence of the last check; none until a check gets one, and none after a failed check.
        /// </summary>
        public LicenseManagement LicenceManagement { get; private set; } = new LicenseManagement(null);

        public Task CheckLicense()
        {
            return Task.Run(() =>
            {
                this.LicenceManagement = new LicenseManagement(null);
                IKeygenRestService service = new KeygenRestService(Settings.Default.LicenseServerAddress);
                string licence = service.GetLicense(Settings.Default.LicenceData?.AccountName ?? string.Empty);
                this.LicenceManagement = new LicenseManagement(licence);
            });
        }
    }
}
