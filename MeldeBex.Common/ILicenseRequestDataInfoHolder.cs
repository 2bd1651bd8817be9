/*
 * Declares a single method through which an implementer supplies its LicenseRequestData.
 */
using Keygen.Services;

namespace MeldeBex.Common
{
    public interface ILicenseRequestDataInfoHolder
    {
        LicenseRequestData GetLicenseRequestData();
    }
}
