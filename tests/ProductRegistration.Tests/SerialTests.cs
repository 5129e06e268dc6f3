/*
 * Covers activation by serial number. Serials entered on the serial page lead to the login page.
 * There, signing in against a RefusingLicenseServer shows its refusal. Without one, the wizard
 * falls back to offline activation and saves one activation file per serial through save dialogs.
 * Serials starting with DIDX go through a server choice page and a server information page
 * instead, and the IP and name entered there end up in the saved file. The Login helper opens the
 * serial option page, fills txtSerialNumber and presses Next, leaving the form on whichever page
 * follows.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Gui.Wizard;
using LicenseServer;
using Xunit;

namespace ProductRegistration.Tests
{
    public class SerialTests
    {
        /// <summary>
        /// There are two serials, each on a CRLF-ended line. The completion page names them
        /// DotImage and DotImage Barcode Reader.
        /// </summary>
        private const string Serials = "DID2-0000-1111-2222-3333\r\nBARD-4444-5555-6666-7777\r\n";

        /// <summary>From the action page to the login page with the serial numbers entered.</summary>
        private static Form1 Login(string serials)
        {
            // The returned form is disposed by the caller's using block, not here.
            Form1 form = Ui.OptionPage("optActivateSerialNumber");
            Ui.Find<TextBox>(form, "txtSerialNumber").Text = serials;
            Ui.Click(form, "btnNext");
            return form;
        }

        [Fact]
        public void SerialNumbersAreRefusedByTheLicenseServerAtLogin()
        {
            using (new RefusingLicenseServer(8088))
            using (Form1 form = Login(Serials))
            {
                Assert.Equal("pageLogin", Ui.Page(form));
                Ui.SignIn(form);
                Ui.Click(form, "btnNext");

                Assert.Equal("pageLogin", Ui.Page(form));
                Assert.Equal("The licence server refuses ActivateProduct_v2.", Ui.Find<Control>(form, "lblInfo").Text);
            }
        }

        [Fact]
        public void SerialPageKeepsWhatCannotBeActivated()
        {
            using (new RefusingLicenseServer(8088))
            using (Form1 form = Ui.OptionPage("optActivateSerialNumber"))
            {
                // Each input is tried in turn on the same form: an empty box, a lone serial, and a
                // DIDX serial mixed with a DID2 one.
                string[] answers = new[] { "", "DID2-0000-1111-2222-3333", "DIDX2-0000-1111-2222-3333\r\nDID2-0000-1111-2222-3333" }.Select(serials =>
                {
                    Ui.Find<TextBox>(form, "txtSerialNumber").Text = serials;
                    Ui.Find<Wizard>(form, "wizard1").Next();
                    return Ui.Page(form) + ": " + Ui.Find<Control>(form, "lblInfo").Text;
                }).ToArray();

                // The resource keys are matched in the order of the inputs, and none of the inputs
                // moves the wizard off the serial page.
                Assert.Equal(new[] { "SERIALNUM_1", "INVALID_SERIAL", "SERVERSERIAL" }.Select(key => "pageSerialNumber: " + GlobalResources.GetString(key)), answers);
            }
        }

        [Fact]
        public void OfflineActivationSavesAnActivationFilePerSerial()
        {
            string folder = Ui.TempFolder("offline");
            string[] files = { Path.Combine(folder, "first.xml"), Path.Combine(folder, "second.xml") };
            using (Form1 form = Login(Serials))
            {
                // With no server object alive, Next brings three dialogs in this order: the
                // NOCONNECTION3 message box, then one save dialog per serial in the order they
                // were entered.
                Ui.SignIn(form);
                // A non-ASCII email checks that the address reaches the saved XML unchanged.
                Ui.Type(form, "txtEmail", "jürgen@example.com");
                Ui.WithDialogs(() => Ui.Click(form, "btnNext"),
                    Ui.Accept(box => Assert.Equal(GlobalResources.GetString("NOCONNECTION3"), Ui.Message(box))),
                    Ui.FileName(files[0]),
                    Ui.FileName(files[1]));

                Assert.Equal("pageActivateComplete", Ui.Page(form));
                string finish = Ui.Find<RichTextBox>(form, "textFinishDesc").Text;
                Assert.Contains("DID2-0000-1111-2222-3333   (DotImage)", finish);
                Assert.Contains("BARD-4444-5555-6666-7777   (DotImage Barcode Reader)", finish);
            }
            // files[1] belongs to the second serial. Its child elements must appear in exactly
            // this order, and Version holds 20.
            XElement file = XElement.Load(files[1]);
            Assert.Equal("AtalasoftOfflineActivationFile", file.Name.LocalName);
            Assert.Equal(new[] { "ActivationVersion", "Email", "EncPassword", "SerialNumber", "MachineID", "MachineName", "UserName", "Version" },
                file.Elements().Select(element => element.Name.LocalName));
            Assert.Equal(new[] { "jürgen@example.com", "BARD-4444-5555-6666-7777", "20" },
                new[] { "Email", "SerialNumber", "Version" }.Select(name => (string)file.Element(name)));
        }
    
        [Fact]
        public void OfflineServerActivationSavesTheServersAddressAndName()
        {
            string file = Path.Combine(Ui.TempFolder("server"), "server.xml");
            using (Form1 form = Login("DIDX2-0000-1111-2222-3333"))
            {
                // A DIDX serial leads to the server choice page instead of the login page. Next
                // with the default choice reaches the page holding txtIP.
                Assert.Equal("pageServerChoice", Ui.Page(form));
                Ui.Click(form, "btnNext");
                Ui.Find<TextBox>(form, "txtIP").Text = "203.0.113.5";
                Ui.Find<TextBox>(form, "txtServerName").Text = "web01";
                Ui.Click(form, "btnNext");
                Ui.SignIn(form);
                // The message box is accepted without any check, then the single save dialog gets
                // the file name.
                Ui.WithDialogs(() => Ui.Click(form, "btnNext"), Ui.Accept(box => { }), Ui.FileName(file));

                Assert.Equal("pageActivateComplete", Ui.Page(form));
            }
            XElement saved = XElement.Load(file);
            // No MachineID element is written for a server. The string cast of the missing element
            // yields null.
            Assert.Equal(new[] { "DIDX2-0000-1111-2222-3333", "203.0.113.5", "web01", null },
                new[] { "SerialNumber", "ServerIP", "MachineName", "MachineID" }.Select(name => (string)saved.Element(name)));
        }

        [Fact]
        public void ServerInformationNeedsAnAddressWithoutWildcardsAndClientSideBindsToIt()
        {
            using (Form1 form = Login("DIDX2-0000-1111-2222-3333"))
            {
                // Choosing client side disables binding to the machine ID and selects binding to
                // the IP.
                Ui.Find<RadioButton>(form, "rdoClientSide").Checked = true;
                Assert.False(Ui.Find<RadioButton>(form, "optBindMachineID").Enabled);
                Assert.True(Ui.Find<RadioButton>(form, "optBindIP").Checked);
                Ui.Click(form, "btnNext");

                // With an empty address, Next keeps the server information page and shows
                // NOSERVERIP.
                Ui.Find<Wizard>(form, "wizard1").Next();
                Assert.Equal("pageServerInfo: " + GlobalResources.GetString("NOSERVERIP"), Ui.Page(form) + ": " + Ui.Find<Control>(form, "lblInfo").Text);
                // An address with a wildcard is refused as well, this time by showing
                // InvalidIPLabel.
                Ui.Find<TextBox>(form, "txtIP").Text = "203.0.113.*";
                Ui.Click(form, "btnNext");
                Assert.Equal("pageServerInfo", Ui.Page(form));
                Assert.True(Ui.Find<Label>(form, "InvalidIPLabel").Visible);
            }
        }
    }
}
