/*
 * Calls the program's non-public static Main, which shows the wizard. A timer on the same thread
 * waits for the first visible form and then steps through it. From the welcome page it checks the
 * action page's options, opens each option's page and goes back, and finally cancels. Cancelling
 * must close the window and let Main return. Any failure inside the tick is stored and asserted
 * after Main returns.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ProductRegistration.Tests
{
    public class StartTests
    {
        [Fact]
        public void ProgramOpensTheWizardWhichMovesBetweenItsPages()
        {
            // These arguments ask the program to exit if DotImage 11.0 is licensed, yet the wizard
            // is still expected to open with them.
            string[] args = { "-exitiflicensed", "DotImage", "11.0" };
            // The log path sits under Ui.DataFolder, which Ui's static constructor sets as
            // XDG_DATA_HOME.
            string log = Path.Combine(Ui.DataFolder, "Atalasoft", "ActivationWizard.log");
            string[] actionPages = null;
            string title = null;
            Exception failure = null;
            // This is a Windows Forms timer, so Tick runs on the thread that runs Main's message
            // loop.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(shown => shown.Visible);
                if (form == null)
                    return;
                // The timer is stopped at once, so later ticks cannot start the steps again while
                // they run.
                timer.Stop();
                try
                {
                    Assert.IsType<Form1>(form);
                    title = form.Text + " / " + Ui.Page(form);
                    Ui.Click(form, "btnNext");
                    Assert.All(new[] { "optEvaluate", "optActivateSerialNumber", "optActivateFile", "optSearchForLicenses", "btnProxy" },
                        name => Assert.True(Ui.Find<Control>(form, name).Visible, name));
                    actionPages = new[] { "optEvaluate", "optActivateSerialNumber", "optActivateFile", "optSearchForLicenses" }.Select(option =>
                    {
                        Ui.Find<RadioButton>(form, option).Checked = true;
                        Ui.Click(form, "btnNext");
                        string page = Ui.Page(form);
                        Ui.Click(form, "btnBack");
                        return page + " < " + Ui.Page(form);
                    }).ToArray();
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
                // The wizard is cancelled only on success. After a failure the form is closed
                // directly, so Main still returns and the stored failure is reported.
                if (failure == null)
                    Ui.Click(form, "btnCancel");
                else
                    form.Close();
            };
            timer.Start();

            // Main is not public, so it is found through reflection. Invoke returns only after the
            // wizard's window has closed.
            typeof(Form1).Assembly.GetType("ProductRegistration.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { args });

            Assert.Null(failure);
            Assert.Equal("Atalasoft .NET Activation Wizard / pageWelcome", title);
            Assert.Equal(new[]
            {
                "pageLogin < pageRequestOrActivate",
                "pageSerialNumber < pageRequestOrActivate",
                "pageActivateFile < pageRequestOrActivate",
                "pageLicenseSearch < pageRequestOrActivate"
            }, actionPages);
            // After Cancel, no wizard form may remain open.
            Assert.Empty(Application.OpenForms.OfType<Form1>());
            // The program holds the log open for itself; each line is flushed to it.
            Assert.True(new FileInfo(log).Length > 0);
        }
    }
}
