// Stand-in for the licence server's shared model (Keygen.Services), which no registry serves:
// the request data and licence types that 001 and 003 use.
namespace Keygen.Services
{
    public enum LicenseTypes
    {
        Standard = 0,
        Trial = 1
    }

    public class LicenseRequestData
    {
        public LicenseTypes Type { get; set; }
        public string Vendor { get; set; }
        public string AccountName { get; set; }
        public string Product { get; set; }
        public string UserName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string Note { get; set; }
    }
}
