/*
 * Collects an organisation identifier, a person identifier and a password, checks each is
 * non-blank, and logs in through HF_Util.verifyLogin after a connectivity check. A positive
 * organisation id fills the shared key array from HF_Util.getAppKeys. If certificates are not
 * ready, the form offers to schedule them through HF_Util.ScheduleCertificate; otherwise it opens
 * HF_Filter and hides itself. The public statics nOrganID and sKeyArr stay set after login, so
 * other forms can read them. Closing this form ends the process.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace HF_Download
{
    public partial class CALRONOR : Form
    {
        /// <summary>
        /// Overwritten on every login attempt; a value of zero or less means the login failed. The
        /// schedule handler reuses it, and the schedule button only becomes visible after a
        /// positive id.
        /// </summary>
        public static int nOrganID = 0;
        /// <summary>
        /// Read by index after getAppKeys: 0 is the access key, 1 the secret key, 2 the region, 3
        /// the bucket name and 4 the subdirectory.
        /// </summary>
        public static string[] sKeyArr = new string[5];

        string accessKey = "";
        string secretKey = "";

        string region = "";
        string bucketName = "";
        string subDirectory = "";

        public CALRONOR()
        {
            InitializeComponent();
        }

        private void CALRONOR_Load(object sender, EventArgs e)
        {
            // Clears the "-" placeholder the designer puts in the label.
            lblError.Text = "";

            var v = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            lblVersion.Text = "Version: " + v.ToString().Substring(0, 5);
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            lblError.Text = "";
            // Hides any schedule offer left over from an earlier attempt.
            btnSchedule.Visible = false;
            btnCancelSchedule.Visible = false;

            if (validate())
            {
                // The second NetCheck acts as one retry, and only two failures in a row stop the
                // login.
                if (!HF_Util.NetCheck())
                    if (!HF_Util.NetCheck())
                    {
                        lblError.Text = "No internet connection. Please check and try again";
                        lblError.ForeColor = Color.Red;
                        return;
                    }

                // Locks the inputs while logging in. Each failure branch unlocks them again; on
                // success they stay locked because the form is hidden.
                txtOrganIdent.Enabled = false;
                txtPersonIdent.Enabled = false;
                txtPass.Enabled = false;
                btnDownload.Enabled = false;

                nOrganID = HF_Util.verifyLogin(txtOrganIdent.Text, txtPersonIdent.Text, txtPass.Text);
                if (nOrganID > 0)
                {
                    sKeyArr = HF_Util.getAppKeys();

                    accessKey = sKeyArr[0];
                    secretKey = sKeyArr[1];

                    region = sKeyArr[2];
                    bucketName = sKeyArr[3];
                    subDirectory = sKeyArr[4];

                    // Goes on if at least one of the two keys is non-empty.
                    if (accessKey != "" || secretKey != "")
                    {
                        bool blPrintedCertStatus = HF_Util.checkPrintedCertificates(nOrganID);
                        // The inputs stay locked here, and only Cancel unlocks them again.
                        if (!blPrintedCertStatus)
                        {
                            lblError.Text = "Training certificates are not ready for download. Please click on Schedule download";
                            lblError.ForeColor = Color.Red;

                            btnSchedule.Enabled = true;
                            btnCancelSchedule.Enabled = true;

                            btnSchedule.Visible = true;
                            btnCancelSchedule.Visible = true;

                            return;
                        }
                    }

                    if (accessKey != "" || secretKey != "")
                    {
                        HF_Filter HF_Filter = new HF_Filter();
                        HF_Filter.Show();
                        this.Hide();
                    }
                    else
                    {
                        lblError.Text = HF_Util.error;
                        lblError.ForeColor = Color.Red;

                        txtOrganIdent.Enabled = true;
                        txtPersonIdent.Enabled = true;
                        txtPass.Enabled = true;
                        btnDownload.Enabled = true;

                        // Resets the shared error text so a later failure does not show this
                        // message again.
                        HF_Util.error = "";
                    }
                }
                else
                {
                    lblError.Text = "Invalid login - please check your details";
                    lblError.ForeColor = Color.Red;

                    txtOrganIdent.Enabled = true;
                    txtPersonIdent.Enabled = true;
                    txtPass.Enabled = true;
                    btnDownload.Enabled = true;

                    HF_Util.error = "";
                }
            }
        }

        protected bool validate()
        {
            // Checks all three fields without stopping at the first gap, so every blank field
            // shows its own label. Text that is only whitespace counts as blank.
            bool blValidate = true;

            // Hides old error labels first, so fields that were fixed lose their message.
            lblOrganErr.Visible = false;
         
            lblPersonErr.Visible = false;
            lblPassErr.Visible = false;

            if (txtOrganIdent.Text.Trim() == "")
            {
                blValidate = false;
                lblOrganErr.Visible = true;
            }

            if (txtPersonIdent.Text.Trim() == "")
            {
                lblPersonErr.Visible = true;
                blValidate = false;
            }

            if (txtPass.Text.Trim() == "")
            {
                lblPassErr.Visible = true;
                blValidate = false;
            }

            return blValidate;
        }

        private void btnSchedule_Click(object sender, EventArgs e)
        {
            // Disables both buttons during the call so a second click cannot send a duplicate
            // request. After a success they stay disabled.
            btnCancelSchedule.Enabled = false;
            btnSchedule.Enabled = false;

            bool blResult = HF_Util.ScheduleCertificate(nOrganID);
            if (blResult == true)
            {
                lblError.Text = "Your download is scheduled. Please check after 24 hours.";
                lblError.ForeColor = Color.Green;
            }
            else
            {
                lblError.Text = "An error has occured. Please contact VelnoLix.";
                lblError.ForeColor = Color.Red;

                // Either button can be pressed again: retry, or cancel to sign in again.
                btnSchedule.Enabled = true;
                btnCancelSchedule.Enabled = true;

                HF_Util.error = "";
            }
        }

        private void btnCancelSchedule_Click(object sender, EventArgs e)
        {
            lblError.Text = "Schedule download has been canceled.";
            lblError.ForeColor = Color.Red;

            // Returns the form to its login state. The schedule buttons stay visible but disabled
            // until the next login click hides them.
            txtOrganIdent.Enabled = true;
            txtPersonIdent.Enabled = true;
            txtPass.Enabled = true;
            btnDownload.Enabled = true;

            btnCancelSchedule.Enabled = false;
            btnSchedule.Enabled = false;
        }

        private void HF_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Ends the whole process with exit code 0, which also closes any HF_Filter window that
            // was opened.
            System.Environment.Exit(0);
        }
    }
}
