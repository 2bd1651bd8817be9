/*
 * Checks that LicenceTypeWrapper.Display gives the label for each LicenseTypes value, with Démo
 * for Trial.
 */
using Keygen.Services;
using MeldeBex.Common.Wrappers;
using Xunit;

namespace WebServices100.Tests
{
    public class LicenceTypeWrapperTests
    {
        [Fact]
        public void Display_GivesTheLabelOfEachLicenceType()
        {
            Assert.Equal("Standard", new LicenceTypeWrapper(LicenseTypes.Standard).Display);
            Assert.Equal("Démo", new LicenceTypeWrapper(LicenseTypes.Trial).Display);
        }
    }
}
