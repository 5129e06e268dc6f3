/*
 * Checks start-up rules that need no window. ArgumentOptions reads each option by name together
 * with the values that follow it, and an option left without its values stays unset.
 * VersioningUtilities takes the product and version from the nearest folder above the executable
 * whose name is a product followed by a version such as 11.0.
 */
using Xunit;

namespace ProductRegistration.Tests
{
    public class StartRuleTests
    {
        [Fact]
        public void OptionsAreTakenByNameAndAbsentOnesStayUnset()
        {
            // /quiet is ignored, and options may come in any order. -exitiflicensed takes the next
            // two arguments as its product and version.
            ArgumentOptions options = new ArgumentOptions(new[] { "/quiet", "-version", "11.0", "-exitiflicensed", "DotImage", "10.5", "-product", "DotTwain" });
            Assert.Equal(new object[] { "DotTwain", "11.0", true, "DotImage", "10.5" },
                new object[] { options.ProductInstallation, options.ProductVersion, options.ExitIfLicensed, options.ExitIfLicensedProduct, options.ExitIfLicensedVersion });

            // A leading bare value is skipped. -exitiflicensed followed by only one value leaves
            // ExitIfLicensed false and its product unset.
            ArgumentOptions incomplete = new ArgumentOptions(new[] { "DotImage", "-exitiflicensed", "DotImage" });
            Assert.Equal(new object[] { null, null, false, null, null },
                new object[] { incomplete.ProductInstallation, incomplete.ProductVersion, incomplete.ExitIfLicensed, incomplete.ExitIfLicensedProduct, incomplete.ExitIfLicensedVersion });
        }

        [Fact]
        public void ProductAndVersionComeFromTheNearestInstallFolderAboveThePath()
        {
            string installation, version;
            VersioningUtilities.FindProductAndVersionFromPath("/opt/DotImage 10.5/DotTwain 11.0/bin/ProductActivationWizard.exe", out installation, out version);
            Assert.Equal(new[] { "DotTwain", "11.0" }, new[] { installation, version });

            // With "DotImage 11", both outputs are set to null.
            VersioningUtilities.FindProductAndVersionFromPath("/opt/DotImage 11/bin/ProductActivationWizard.exe", out installation, out version);
            Assert.Equal(new string[] { null, null }, new[] { installation, version });
        }
    }
}
