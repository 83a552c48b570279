/*
 * Drives the CALRONOR sign-in window through empty fields, a failed connection probe, wrong and
 * right details, missing download keys and certificates still waiting to be printed. Each test
 * checks the resulting message, its colour and which controls stay enabled. Forms are never
 * closed, so earlier tests' windows stay open.
 */
using System.Configuration;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Xunit;
using static HF_Download.Tests.Forms;

namespace HF_Download.Tests
{
    public class SignInTests
    {
        [Fact]
        public void StartShowsTheSignInWindow()
        {
            CALRONOR signIn = new CALRONOR();
            signIn.Show();

            Assert.Equal("CALRONOR Bulk Download Tool", signIn.Text);
            Assert.Equal("Version: 1.0.0", Get<Label>(signIn, "lblVersion").Text);
            Assert.Equal("", Get<Label>(signIn, "lblError").Text);
        }

        [Fact]
        public void EveryEmptyFieldShowsItsOwnLabel()
        {
            // Whitespace counts as empty, so the person field is flagged too; the organisation
            // label stays hidden because that field is filled.
            CALRONOR signIn = SignIn("ORG1", "   ", "");

            Assert.False(Get<Label>(signIn, "lblOrganErr").Visible);
            Assert.True(Get<Label>(signIn, "lblPersonErr").Visible);
            Assert.True(Get<Label>(signIn, "lblPassErr").Visible);
            Assert.Equal("", Get<Label>(signIn, "lblError").Text);
            Assert.True(Get<TextBox>(signIn, "txtOrganIdent").Enabled);
        }

        [Fact]
        public void FailedProbeShowsNoConnection()
        {
            string url = ConfigurationManager.AppSettings["NetCheckUrl"];
            // With the probe out of reach NetCheck fails, and the window shows this in red while
            // staying open.
            SetProbeUrl("http://127.0.0.1:9/");
            try
            {
                CALRONOR signIn = SignIn("ORG1", "admin1", "pass1");

                Assert.Equal("No internet connection. Please check and try again", Get<Label>(signIn, "lblError").Text);
                Assert.Equal(Color.Red, Get<Label>(signIn, "lblError").ForeColor);
                Assert.True(signIn.Visible);
            }
            finally
            {
                // Put back in finally so later tests reach the real probe.
                SetProbeUrl(url);
            }
        }

        [Fact]
        public void WrongDetailsAreRefusedAndRightOnesOpenTheFilter()
        {
            CALRONOR refused = SignIn("ORG1", "admin1", "pass2");

            // A wrong password leaves the window open and editable for another try.
            Assert.Equal("Invalid login - please check your details", Get<Label>(refused, "lblError").Text);
            Assert.True(Get<TextBox>(refused, "txtPass").Enabled);
            Assert.True(Get<Button>(refused, "btnDownload").Enabled);

            // Filters from earlier tests stay open, so the count is compared with its value before
            // this sign-in.
            int filters = Application.OpenForms.OfType<HF_Filter>().Count();
            CALRONOR signIn = SignIn("ORG1", "admin1", "pass1");

            // A right sign-in hides the window rather than closing it, and opens one more filter.
            Assert.False(signIn.Visible);
            Assert.Equal(filters + 1, Application.OpenForms.OfType<HF_Filter>().Count());
        }

        [Fact]
        public void MissingKeysShowTheMessageOfHF_Util()
        {
            // Moves the keys aside so getAppKeys finds no row and sets HF_Util.error, whose text
            // the window shows; finally puts them back even when an assert fails.
            Db("CREATE TABLE keys_saved AS SELECT * FROM appkeys; DELETE FROM appkeys");
            try
            {
                CALRONOR signIn = SignIn("ORG1", "admin1", "pass1");

                Assert.Contains("download keys are missing", Get<Label>(signIn, "lblError").Text);
                Assert.True(signIn.Visible);
                Assert.True(Get<TextBox>(signIn, "txtOrganIdent").Enabled);
            }
            finally
            {
                Db("INSERT INTO appkeys SELECT * FROM keys_saved; DROP TABLE keys_saved");
            }
        }

        [Fact]
        public void UnprintedCertificatesCanBeScheduledOrCancelled()
        {
            // Counts ORG2's earlier requests so exactly one more can be expected.
            long requests = (long)Db("SELECT COUNT(*) FROM schedulerequests WHERE organid = 2");
            CALRONOR signIn = SignIn("ORG2", "admin2", "pass2");
            Label error = Get<Label>(signIn, "lblError");

            // ORG2 has a certificate without a path, so the window offers to schedule and locks
            // the fields meanwhile.
            Assert.StartsWith("Training certificates are not ready for download", error.Text);
            Assert.True(Get<Button>(signIn, "btnSchedule").Visible);
            Assert.False(Get<TextBox>(signIn, "txtOrganIdent").Enabled);

            // Scheduling inserts one request row and reports success in green.
            Click(signIn, "btnSchedule_Click");
            Assert.Equal("Your download is scheduled. Please check after 24 hours.", error.Text);
            Assert.Equal(Color.Green, error.ForeColor);
            Assert.Equal(requests + 1, (long)Db("SELECT COUNT(*) FROM schedulerequests WHERE organid = 2"));

            Click(signIn, "btnCancelSchedule_Click");
            Assert.Equal("Schedule download has been canceled.", error.Text);
            Assert.True(Get<TextBox>(signIn, "txtOrganIdent").Enabled);
            Assert.True(Get<Button>(signIn, "btnDownload").Enabled);

            // A request that the database refuses: no such organisation.
            CALRONOR.nOrganID = -1;
            Click(signIn, "btnSchedule_Click");
            Assert.StartsWith("An error has occured.", error.Text);
            Assert.Equal(Color.Red, error.ForeColor);
        }
    }
}
