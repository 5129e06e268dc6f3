/*
 * Drives the wizard's activate-from-file page with files written to fresh temp folders, and checks
 * which of them reach the licence service. One test browses to a well-formed offline activation
 * file and expects the page to show the RefusingLicenseServer's refusal. The other feeds in a
 * licence file, an unrelated XML file and a one-byte binary file in turn. The first two are
 * expected to be stopped by message boxes and the third to be sent. Last, it sends a valid file
 * after the server object is disposed and expects the no-connection text.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Gui.Wizard;
using LicenseServer;
using Xunit;

namespace ProductRegistration.Tests
{
    public class ActivationFileTests
    {
        /// <summary>
        /// An accepted file holds only this root element and a serial. The Notes file, with a
        /// different root, is refused as not an offline activation file.
        /// </summary>
        private const string ActivationFile = "<AtalasoftOfflineActivationFile><SerialNumber>DID2-0000-1111-2222-3333</SerialNumber></AtalasoftOfflineActivationFile>";

        /// <summary>
        /// Each call gets a new, uniquely named folder from Ui.TempFolder, so tests can reuse the
        /// same file names without clashing.
        /// </summary>
        private static string Write(string name, string text)
        {
            string path = Path.Combine(Ui.TempFolder("file"), name);
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void ActivationFileIsRefusedByTheLicenseServer()
        {
            string path = Write("AtalasoftActivationFile_DotImage.xml", ActivationFile);
            using (new RefusingLicenseServer(8088))
            using (Form1 form = Ui.OptionPage("optActivateFile"))
            {
                // Next starts out disabled while no file has been chosen.
                Assert.False(Ui.Find<Wizard>(form, "wizard1").NextEnabled);
                // The browse click opens a modal file dialog. WithDialogs answers it by typing the
                // path, which then shows up in txtActivationFile.
                Ui.WithDialogs(() => Ui.Click(form, "btnBrowse"), Ui.FileName(path));
                Assert.Equal(path, Ui.Find<TextBox>(form, "txtActivationFile").Text);
                Ui.Click(form, "btnNext");

                Assert.Equal("pageActivateFile", Ui.Page(form));
                Assert.Equal("The licence server refuses ActivateProductKeyFile_v2.", Ui.Find<Control>(form, "lblInfo").Text);
            }
        }

        [Fact]
        public void OnlyOfflineActivationFilesAreSentAndOnlyWhileTheServiceAnswers()
        {
            using (Form1 form = Ui.OptionPage("optActivateFile"))
            {
                TextBox box = Ui.Find<TextBox>(form, "txtActivationFile");
                using (new RefusingLicenseServer(8088))
                {
                    box.Text = Write("Atalasoft.dotImage.lic", "<License />");
                    // A .lic file is turned back with a message box calling it a license file.
                    // Accepting the box lets the click return, and the page stays put.
                    Ui.WithDialogs(() => Ui.Click(form, "btnNext"), Ui.Accept(message => Assert.StartsWith("It appears you have selected a license file.", Ui.Message(message))));
                    box.Text = Write("notes.xml", "<Notes />");
                    Ui.WithDialogs(() => Ui.Click(form, "btnNext"), Ui.Accept(message => Assert.Equal("The file selected is not an offline activation file.", Ui.Message(message))));
                    // A file that is not XML at all is not refused on the page. It goes to the
                    // service, and lblInfo shows the refusal.
                    box.Text = Write("key.bin", "\u0005");
                    Ui.Click(form, "btnNext");
                    Assert.Equal("The licence server refuses ActivateProductKeyFile_v2.", Ui.Find<Control>(form, "lblInfo").Text);
                }
                // The server object was disposed with its using block, so the same valid file now
                // leaves the wizard on the page with the no-connection text.
                box.Text = Write("AtalasoftActivationFile_DotImage.xml", ActivationFile);
                Ui.Click(form, "btnNext");

                Assert.Equal("pageActivateFile: " + GlobalResources.GetString("NOCONNECTION"), Ui.Page(form) + ": " + Ui.Find<Control>(form, "lblInfo").Text);
            }
        }
    }
}
