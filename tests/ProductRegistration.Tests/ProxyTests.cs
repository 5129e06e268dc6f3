/*
 * Checks the proxy page reached through the action page's btnProxy. The service address in the
 * application settings is pointed at a host name that no resolver knows. The evaluation request
 * can then reach the RefusingLicenseServer only through the proxy typed on the page, so seeing its
 * refusal shows the proxy is used. A proxy address with a non-numeric port keeps the proxy page
 * and shows the information panel.
 */
using System.Windows.Forms;
using LicenseServer;
using ProductActivationWizard.Properties;
using Xunit;

namespace ProductRegistration.Tests
{
    public class ProxyTests
    {
        /// <summary>
        /// This is the settings key holding the web service's address. Writing to it in memory
        /// changes where this test's service calls go.
        /// </summary>
        private const string ServiceUrl = "ProductActivationWizard_com_atalasoft_ProductActivation";

        [Fact]
        public void ServiceCallsGoThroughTheProxyThatIsSet()
        {
            // The service's address is one no name server knows, and loopback is never proxied: only a
            // proxy, where the stand-in listens, reaches it.
            Settings.Default[ServiceUrl] = "http://activation.invalid/ProductActivation.asmx";
            try
            {
                using (new RefusingLicenseServer(8089))
                using (Form1 form = Ui.ActionPage())
                {
                    Ui.Click(form, "btnProxy");
                    Assert.Equal("pageProxy", Ui.Page(form));
                    // The proxy points at the port the RefusingLicenseServer above was given.
                    Ui.Find<TextBox>(form, "txtProxyAddress").Text = "http://127.0.0.1:8089";
                    Ui.Click(form, "btnNext");

                    Assert.Equal("pageLogin", Ui.Page(form));
                    Ui.SignIn(form);
                    Ui.Click(form, "btnNext");
                    Assert.Equal("The licence server refuses GetEvaluationLicense_v5.", Ui.Find<Control>(form, "lblInfo").Text);
                }
            }
            finally
            {
                // Reload drops the in-memory address, so later tests use the saved one again, even
                // when an assertion fails.
                Settings.Default.Reload();
            }
        }

        [Fact]
        public void MalformedProxyAddressKeepsTheProxyPage()
        {
            using (Form1 form = Ui.ActionPage())
            {
                Ui.Click(form, "btnProxy");
                // The port part "port" is not a number, so the address cannot be read as a URI.
                Ui.Find<TextBox>(form, "txtProxyAddress").Text = "http://proxy:port";
                Ui.Click(form, "btnNext");

                Assert.Equal("pageProxy", Ui.Page(form));
                Assert.True(Ui.Find<Panel>(form, "panelInformation").Visible);
                Assert.NotEmpty(Ui.Find<Control>(form, "lblInfo").Text);
            }
        }
    }
}
