/*
 * Pairs a LicenseTypes value with a human-readable label for display.
 */
using Keygen.Services;

namespace MeldeBex.Common.Wrappers
{
    public interface ILicenseTypeWrapper
    {
        LicenseTypes Value { get;  }
        string Display { get; }
    }
}
