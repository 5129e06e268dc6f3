/*
 * Walks the evaluation path from the action page to the login page, whose header is expected to
 * read as the evaluation login. With a RefusingLicenseServer in scope, signing in and pressing
 * Next keeps the login page and shows the refused evaluation call. Without it, an empty email or
 * one with no dot in its domain is turned back with ENTEREMAIL. A well-formed email ends with the
 * no-connection text and a link to the evaluation request page.
 */
using System.Windows.Forms;
using Gui.Wizard;
using LicenseServer;
using Xunit;

namespace ProductRegistration.Tests
{
    public class EvaluationTests
    {
        [Fact]
        public void EvaluationRequestShowsTheLicenseServersRefusal()
        {
            using (new RefusingLicenseServer(8088))
            using (Form1 form = Ui.ActionPage())
            {
                Ui.Click(form, "btnNext");
                Assert.Equal("pageLogin", Ui.Page(form));
                Assert.Equal(GlobalResources.GetString("HEADERLOGINEVAL"), Ui.Find<Header>(form, "headerLogin").Description);
                Assert.False(Ui.Find<Wizard>(form, "wizard1").NextEnabled);

                Ui.SignIn(form);
                Ui.Click(form, "btnNext");

                Assert.Equal("pageLogin", Ui.Page(form));
                Assert.Equal("The licence server refuses GetEvaluationLicense_v5.", Ui.Find<Control>(form, "lblInfo").Text);
            }
        }
    
        [Fact]
        public void EvaluationStaysOnLoginWithoutAValidEmailOrTheService()
        {
            using (Form1 form = Ui.ActionPage())
            {
                // Next with the action page's default option leads to the login page, as the
                // refusal test also shows.
                Ui.Click(form, "btnNext");
                LinkLabel info = Ui.Find<LinkLabel>(form, "lblInfo");
                Ui.Type(form, "txtPassword", "secret");
                foreach (string email in new[] { "", "user@example" })
                {
                    Ui.Type(form, "txtEmail", email);
                    // Wizard.Next is called directly because btnNext is disabled while the login
                    // is incomplete, as the refusal test asserts before signing in.
                    Ui.Find<Wizard>(form, "wizard1").Next();
                    Assert.Equal("pageLogin: " + GlobalResources.GetString("ENTEREMAIL"), Ui.Page(form) + ": " + info.Text);
                }

                Ui.Type(form, "txtEmail", "user@example.com");
                Ui.Click(form, "btnNext");
                Assert.Equal("pageLogin", Ui.Page(form));
                Assert.StartsWith(GlobalResources.GetString("NOCONNECTION4"), info.Text);
                // The address of the evaluation request page travels as the first link's data, not
                // as its visible text.
                Assert.Equal("https://www.atalasoft.com/support/my-portal/request-evaluation.aspx", info.Links[0].LinkData);
            }
        }
    }
}
