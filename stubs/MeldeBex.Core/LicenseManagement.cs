// Stand-in for the MeldeBex.Core licence library, which no registry serves. It cannot verify
// the maker's signed licences, so it holds none: HasLicense stays false whatever it is given,
// and the licence check of the host stays in force.
using System;

namespace MeldeBex.Core.Interfaces
{
    public interface ILicenseManagement
    {
        bool HasLicense { get; }
        bool IsVirtualExpirationDate { get; }
        DateTime LicenseExpirationDate { get; }
    }
}

namespace MeldeBex.Core.Classes
{
    /// <summary>
    /// Saved licence request of this installation (user setting LicenceData).
    /// </summary>
    [Serializable]
    public class DataRequestLicense
    {
        public string AccountName { get; set; }
        public string Product { get; set; }
        public string Email { get; set; }
    }
}

namespace MeldeBex.Core.Interfaces
{
    public class LicenseManagement : ILicenseManagement
    {
        public LicenseManagement(string licence)
        {
            this.Licence = licence;
        }

        public string Licence { get; }
        public bool HasLicense => false;
        public bool IsVirtualExpirationDate => false;
        public DateTime LicenseExpirationDate => DateTime.MinValue;
    }
}
