/*
 * Wraps a LicenseTypes value and fixes its label at construction, mapping Standard and Trial to
 * set text and other values to their enum names.
 */
using Keygen.Services;

namespace MeldeBex.Common.Wrappers
{
    public sealed class LicenceTypeWrapper : ILicenseTypeWrapper
    {
        public LicenceTypeWrapper(LicenseTypes licenseType)
        {
            Value = licenseType;
            // Both setters are private and set only here, so Display always matches Value.
            Display = GetDisplay(Value);
        }

        public LicenseTypes Value { get; private set; }
        public string Display { get; private set; }

        private static string GetDisplay(LicenseTypes licenseType)
        {
            switch (licenseType)
            {
                case LicenseTypes.Standard:
                    return "Standard";
                case LicenseTypes.Trial:
                    return "Démo";
                // For example, an undefined numeric value yields its number as text.
                default:
                    return licenseType.ToString();
            }
        }
    }
}
