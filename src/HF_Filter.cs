/*
 * Lets a user pick a trainee type, trainee, course and optional date range, then downloads the
 * matching certificate files from an Amazon S3 bucket into a folder they choose. The constructor
 * loads one DataSet through HF_Util, Load binds its tables to the combo boxes, and changing the
 * trainee type rebinds the trainee list. A download click reads the S3 settings from
 * CALRONOR.sKeyArr into the form's fields and queries the certificate list. It logs every planned
 * path and file name to per-organisation files in the AppData CALRONOR folder, then fetches each
 * object and appends to completion logs as files arrive. If logCheck returns true for the four log
 * paths, the click calls ResumeDownload instead, which fetches only the logged paths missing from
 * the completion log; a finished run records its count through CreateUpdateDownloadLog and clears
 * all four logs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Linq;

using Amazon;
using Amazon.S3;
using Amazon.S3.Model;
using System.Data.SqlClient;
using System.Reflection;

namespace HF_Download
{
    public partial class HF_Filter : Form
    {
        /// <summary>
        /// The five S3 settings are filled from CALRONOR.sKeyArr at the start of each download
        /// click and read again by ResumeDownload, so they only hold usable values after a click
        /// has set them.
        /// </summary>
        String accessKey = "";
        String secretKey = "";
        String region = "";
        String bucketName = "";
        String subDirectory = "";
        /// <summary>
        /// Prefixes every log file name, so each organisation gets its own set of four logs in the
        /// shared AppData folder.
        /// </summary>
        int nOrganID = CALRONOR.nOrganID;
        /// <summary>
        /// Holds the tables dtCourseList, dtTraineeList and dtTraineeTypeList; it is filled in the
        /// constructor and bound to the combo boxes in HF_Filter_Load.
        /// </summary>
        DataSet ds = new DataSet();

        public HF_Filter()
        {
            InitializeComponent();

            // Must run before Load binds the combo boxes, since binding reads these tables by
            // name.
            ds = HF_Util.getOrganTraineesAndCourses();

            int maxWidth = 0;
            string sTitle = "";

            // Finds the longest course title in characters so the drop-down list can be widened to
            // show it.
            for (int i = 0; i < ds.Tables["dtCourseList"].Rows.Count; i++)
            {
                sTitle = Values.ToText(ds.Tables["dtCourseList"].Rows[i]["CBTTitle"]);
                if (sTitle.Length > maxWidth)
                {
                    maxWidth = sTitle.Length;
                }
            }

            // Replaces the designer's width of 500 with about 5 pixels per character; a longest
            // title of 80 characters gives 400 pixels.
            cmbCourseList.DropDownWidth = maxWidth * 5; // 5 pixel per character for now
        }

        private void HF_Filter_Load(object sender, EventArgs e)
        {
            // Both pickers start on today's date and stay disabled until cbFilterDate is checked,
            // matching the unchecked box the designer creates.
            datePickerStartDate.Value = DateTime.Now.Date;
            datePickerEndDate.Value = DateTime.Now.Date;
            datePickerStartDate.CustomFormat = "dd-MMM-yyyy";
            datePickerEndDate.CustomFormat = "dd-MMM-yyyy";
            datePickerStartDate.Enabled = false;
            datePickerEndDate.Enabled = false;

            // cmbTraineeType_SelectedIndexChanged rebinds cmbTrainees whenever the type selection
            // changes, so this full trainee table is shown only until another list replaces it.
            cmbTrainees.DataSource = ds.Tables["dtTraineeList"];
            cmbCourseList.DataSource = ds.Tables["dtCourseList"];
            cmbTraineeType.DataSource = ds.Tables["dtTraineeTypeList"];

            this.ActiveControl = lblTitle;

            lblError.Text = "";

            var ver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            lblVersion.Text = "Version: " + Values.ToText(ver).Substring(0, 5);
        }

        /// <summary>
        /// Runs the whole download on the UI thread, which is why labels and the progress bar call
        /// Refresh to repaint while the loops run.
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            int nCtr = 0;
            int nCountOfCertificates = 0;
            DataTable oCertListDataTable;
            String sLocation = "";
            String sAWSCertLocation = "";
            String[] sAccountKey = new String[5];
         
            String sCertPath = "";
            string sCertFileName = "";
   
            // The selections are read before the inputs are disabled; both dates are passed as
            // dd-MMM-yyyy text, together with the checkbox state, to getFilteredCertList.
            string sCourseID = Values.ToText(cmbCourseList.SelectedValue);
            int userid = Values.ToInt(cmbTrainees.SelectedValue);
            int type = Values.ToInt(cmbTraineeType.SelectedValue);
            String startdate = datePickerStartDate.Value.ToString("dd-MMM-yyyy");
            String enddate = datePickerEndDate.Value.ToString("dd-MMM-yyyy");
            string sAppData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string targetFolder = System.IO.Path.Combine(sAppData, "CALRONOR");

            // Locks the filter inputs for the run; the branches that end the run call EnableFilter
            // to give them back.
            lblError.Text = "";
            cmbTrainees.Enabled = false;
            cmbCourseList.Enabled = false;
            cmbTraineeType.Enabled = false;
            datePickerStartDate.Enabled = false;
            datePickerEndDate.Enabled = false;
            btnDownload.Enabled = false;
            cbFilterDate.Enabled = false;

            //assign the credentials to the declared variables above
            sAccountKey = CALRONOR.sKeyArr;
            // Expected order in sKeyArr is access key, secret key, region, bucket name, then a key
            // prefix added in front of each certificate path.
            accessKey = Values.ToText(sAccountKey[0]);
            secretKey = Values.ToText(sAccountKey[1]);
            region = Values.ToText(sAccountKey[2]);
            bucketName = Values.ToText(sAccountKey[3]);
            subDirectory = Values.ToText(sAccountKey[4]);

            // The query and download run only when at least one of the two keys holds text.
            if (accessKey != "" || secretKey != "")
            {
      
                oCertListDataTable = HF_Util.getFilteredCertList(userid, sCourseID, startdate, enddate, cbFilterDate.Checked, type);

                // This count becomes both the progress bar maximum and the total in the "n of m"
                // status text.
                nCountOfCertificates = oCertListDataTable.Rows.Count;
              
                if (nCountOfCertificates == 0)
                {
                    lblError.Text = "No certificate available in current filter";
                    lblError.ForeColor = Color.Red;
                    lblError.Refresh();
                    lblAdvisor.Visible = false;
                    lblAdvisor.Refresh();

                    EnableFilter();

                    // Resets the shared error text so a message from this click is not shown on a
                    // later one.
                    HF_Util.error = "";

                }
                else
                {
                    //ask user for download directory
                    var fbd = new FolderBrowserDialog();
                    // Cancelling the folder dialog goes to the final else, which only hands back
                    // the inputs.
                    DialogResult result = fbd.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        // Clears progress from any earlier run before the bar is shown again.
                        pbDownloadProgress.Value = 0;
                        lblProgressStatus.Text = "";
                        pbDownloadProgress.Visible = true;
                        lblProgressStatus.Visible = true;

                        lblError.Text = "Downloading certificates";
                        lblAdvisor.Visible = true;
                        lblAdvisor.Refresh();
                        lblError.ForeColor = Color.Black;
                        lblError.Refresh();

                        // A true result sends this click to ResumeDownload, which works from the
                        // logs alone, and the certificate list just queried for the current filter
                        // is not downloaded. Log files sit in the AppData CALRONOR folder, named
                        // as the ID followed directly by the file name: organisation 42 gives
                        // "42logCert.txt".
                        if (!HF_Util.logCheck(targetFolder + "\\" + nOrganID + "logCert.txt", targetFolder + "\\" + nOrganID + "logCertName.txt", targetFolder + "\\" + nOrganID + "logCertComp.txt", targetFolder + "\\" + nOrganID + "logCertNameComp.txt"))
                        {

                            //break if there is error
                            if (HF_Util.error != "")
                            {
                                // Shows the error that HF_Util left behind and ends the click
                                // without downloading.
                                lblError.Text = HF_Util.error;
                                lblError.ForeColor = Color.Red;                                
                                lblAdvisor.Visible = false;
                                lblAdvisor.Refresh();
                                EnableFilter();

                                HF_Util.error = "";
                            }
                            else
                            {

                                //set maximum value of progress bar
                                pbDownloadProgress.Maximum = nCountOfCertificates;

                                // Fresh downloads go into a subfolder of the chosen path: choosing
                                // C:\Certs writes to C:\Certs\CALRONOR Download\.
                                sLocation = fbd.SelectedPath;
                                sLocation += "\\CALRONOR Download\\";

                                AmazonS3Config oS3Config = new AmazonS3Config();
                                // Three region names are mapped directly; any other text goes to
                                // GetBySystemName, which takes system names such as eu-west-1.
                                if (region == "EUWest1")
                                {
                                    oS3Config.RegionEndpoint = RegionEndpoint.EUWest1;
                                }
                                else if (region == "EUWest2")
                                {
                                    oS3Config.RegionEndpoint = RegionEndpoint.EUWest2;
                                }
                                else if (region == "EUWest3")
                                {
                                    oS3Config.RegionEndpoint = RegionEndpoint.EUWest3;
                                }
                                else
                                {
                                    oS3Config.RegionEndpoint = RegionEndpoint.GetBySystemName(region);
                                }




                                //Create a client
                                AmazonS3Client oS3Client = new AmazonS3Client(accessKey, secretKey, oS3Config);

                                //Create a Request
                                GetObjectRequest request = new GetObjectRequest();
                                // One request object serves every row; only its Key is changed per
                                // certificate.
                                request.BucketName = bucketName;

                                //log certificate name 
                                foreach (DataRow row in oCertListDataTable.Rows)
                                {
                                    // This first pass logs every path and file name before any
                                    // download starts, so an interrupted run leaves the full plan
                                    // on disk. Line n of logCert and line n of logCertName
                                    // describe the same certificate, and ResumeDownload pairs them
                                    // by that position.
                                    HF_Util.WriteLog(Values.ToText(row["certPath"]), targetFolder + "\\" + nOrganID + "logCert.txt");
                                    sAWSCertLocation = Values.ToText(row["certPath"]);
                                    int nCertPathLen = 0;
                                    String[] separatingChar = { "/" };
                                    // The extension comes from the last path segment and is
                                    // lower-cased: "certs/2019/abc.PDF" splits to a last word
                                    // "abc.PDF" and gives ".pdf", which is appended to the cleaned
                                    // CertName.
                                    String[] words = sAWSCertLocation.Split(separatingChar, StringSplitOptions.None);
                                    nCertPathLen = words.Length;

                                    sCertFileName = Values.DocName(Values.ToText(row["CertName"]));
                                    String sCertFileExt = Path.GetExtension(words[nCertPathLen - 1]).ToLower();
                                    HF_Util.WriteLog(sCertFileName + sCertFileExt, targetFolder + "\\" + nOrganID + "logCertName.txt");
                                }
                                //end

                                foreach (DataRow row in oCertListDataTable.Rows)
                                {
                                    sCertPath = "";
                                    // The key sent to S3 carries the subDirectory prefix, but the
                                    // logs keep the bare certPath, so ResumeDownload adds the
                                    // prefix again itself.
                                    sAWSCertLocation = subDirectory + Values.ToText(row["certPath"]);
                                    int nCertPathLen = 0;
                                    String[] separatingChar = { "/" };
                                    String[] words = sAWSCertLocation.Split(separatingChar, StringSplitOptions.None);
                                    nCertPathLen = words.Length;

                                    sCertFileName = Values.DocName(Values.ToText(row["CertName"]));
                                    String sCertFileExt = Path.GetExtension(words[nCertPathLen - 1]).ToLower();


                                    // The saved file is named from the certificate's CertName plus
                                    // the extension taken from its S3 path.
                                    sCertPath = sLocation + sCertFileName + sCertFileExt;

                                    request.Key = sAWSCertLocation;

                                    try
                                    {
                                        // A path is added to the completion logs only after its
                                        // file has been written, so a failure leaves it out and a
                                        // resume fetches it again.
                                        using (GetObjectResponse response = oS3Client.GetObject(request))
                                        {
                                            response.WriteResponseStreamToFile(sCertPath);
                                            HF_Util.WriteLog(Values.ToText(row["certPath"]), targetFolder + "\\" + nOrganID + "logCertComp.txt");
                                            HF_Util.WriteLog(sCertFileName + sCertFileExt, targetFolder + "\\" + nOrganID + "logCertNameComp.txt");
                                        }
                                    }
                                    catch
                                    {
                                        //stop here if internet connection is disrupted
                                        if (!HF_Util.NetCheck())
                                        {
                                            // Returning here leaves all four logs in place, so the
                                            // next click with the same organisation takes the
                                            // resume branch.
                                            lblError.Text = "No internet connection. Please check and try again";
                                            lblError.ForeColor = Color.Red;                                            
                                            lblAdvisor.Visible = false;
                                            lblAdvisor.Refresh();
                                            EnableFilter();
                                            return;
                                        }
                                    }

                                    // Counts every row the loop passes, including one whose
                                    // failure was caught while NetCheck still reported a
                                    // connection.
                                    nCtr = nCtr + 1;

                                    pbDownloadProgress.PerformStep();
                                    pbDownloadProgress.Refresh();

                                    lblProgressStatus.Text = nCtr + " of " + nCountOfCertificates;
                                    lblProgressStatus.Refresh();
                                }
                                // The logs are cleared only after the whole list has been
                                // processed, so an empty set marks no unfinished run.
                                HF_Util.CreateUpdateDownloadLog(nOrganID, nCtr);
                                HF_Util.clearLog(targetFolder + "\\" + nOrganID + "logCertComp.txt");
                                HF_Util.clearLog(targetFolder + "\\" + nOrganID + "logCertNameComp.txt");
                                HF_Util.clearLog(targetFolder + "\\" + nOrganID + "logCert.txt");
                                HF_Util.clearLog(targetFolder + "\\" + nOrganID + "logCertName.txt");

                                lblError.Text = "Download Completed";
                                lblError.ForeColor = Color.Green;
                                lblError.Refresh();
                                lblAdvisor.Visible = false;
                                lblAdvisor.Refresh();

                                EnableFilter();

                                HF_Util.error = "";
                            }

                        }
                        else
                        {
                            // ResumeDownload does not call EnableFilter on any of its exits, so
                            // the inputs are handed back here after it returns, even when it
                            // stopped on a lost connection.
                            ResumeDownload(targetFolder, fbd.SelectedPath);
                            EnableFilter();

                        }


                    }
                    else
                    {
                        // The folder dialog was cancelled, so nothing is downloaded or logged.
                        EnableFilter();

                        HF_Util.error = "";
                    }



                }
            }



        }


        /// <summary>
        /// Relies on the credential, region, bucket and subDirectory fields that btnDownload_Click
        /// sets before calling it. It does not read CALRONOR.sKeyArr itself.
        /// </summary>
        private void ResumeDownload(string sRoot, string sSelectedPath)
        {
            // totalctr is the number of paths still to fetch, and ctr counts the ones handled in
            // this resume.
            int ctr = 0;
            int totalctr=0;
            string destPath = "";
            String sAWSCertLocation = "";
            String sCertPath = "";
            string sAppData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // Completion entries are written under this folder while the logs are read from sRoot;
            // the caller passes the same folder for both.
            string targetFolder = System.IO.Path.Combine(sAppData, "CALRONOR");

            List<string> logCertFileList = new List<string>();
            List<string> CertFileListComp = new List<string>();
            List<string> CertFileListNotComp = new List<string>();

            List<string> logCertNameFileList = new List<string>();
            List<string> CertFileNameListNotComp = new List<string>();

            // Three logs are read here, and File.ReadAllLines throws if any of them is missing.
            string[] logCertFileLines = System.IO.File.ReadAllLines(sRoot + "\\" + nOrganID + "logCert.txt");
            for (int i = 0; i < logCertFileLines.Length; i++)
            {
                logCertFileList.Add(logCertFileLines[i]);
            }

            // Except works on sets, so for logCert lines a, b, c and completed line a the list
            // left is b, c, and a path logged twice appears once.
            string[] CertFileLinesComp = System.IO.File.ReadAllLines(sRoot + "\\" + nOrganID + "logCertComp.txt");
            for (int i = 0; i < CertFileLinesComp.Length; i++)
            {
                CertFileListComp.Add(CertFileLinesComp[i]);
            }

            // Find paths that are in logCertFileList but not in CertFileListComp
            CertFileListNotComp = logCertFileList.Except(CertFileListComp).ToList();




            // IndexOf returns the first match, so a path logged more than once takes the name from
            // its first line.
            string[] logCertNameFileLines = System.IO.File.ReadAllLines(sRoot + "\\" + nOrganID + "logCertName.txt");
            for (int i = 0; i < logCertNameFileLines.Length; i++)
            {
                logCertNameFileList.Add(logCertNameFileLines[i]);
            }

            // Each path left keeps the name logged on its line of logCert
            CertFileNameListNotComp = CertFileListNotComp.Select(path => logCertNameFileList[logCertFileList.IndexOf(path)]).ToList();

        
            totalctr = CertFileListNotComp.Count();
            // Only the remaining files fill the bar; its Value was reset to 0 by the caller before
            // this call.
            pbDownloadProgress.Maximum = totalctr;
 
            destPath = sSelectedPath + "\\";

            AmazonS3Config oS3Config = new AmazonS3Config();
            if (region == "EUWest1")
            {
                oS3Config.RegionEndpoint = RegionEndpoint.EUWest1;
            }
            else if (region == "EUWest2")
            {
                oS3Config.RegionEndpoint = RegionEndpoint.EUWest2;
            }
            else if (region == "EUWest3")
            {
                oS3Config.RegionEndpoint = RegionEndpoint.EUWest3;
            }
            else
            {
                oS3Config.RegionEndpoint = RegionEndpoint.GetBySystemName(region);
            }




            //Create a client
            AmazonS3Client oS3Client = new AmazonS3Client(accessKey, secretKey, oS3Config);

            //Create a Request
            GetObjectRequest request = new GetObjectRequest();
            // One request object serves every remaining path; only its Key changes per file.
            request.BucketName = bucketName;

            for (int i = 0; i < CertFileListNotComp.Count; i++)
            {
                sCertPath = CertFileListNotComp[i];
                destPath = "";
                sAWSCertLocation = subDirectory + sCertPath;
                // The i-th name is the one logged with the i-th remaining path.
                string sCertFileNameExt = Values.DocName(CertFileNameListNotComp[i]);


                // Resumed files go straight into the chosen folder, while a fresh run writes into
                // a CALRONOR Download subfolder of it.
                destPath = sSelectedPath + "\\" + sCertFileNameExt;
                // The logged path is combined with subDirectory here because the logs store it
                // without the prefix.
                request.Key = sAWSCertLocation;

                try
                {
                    using (GetObjectResponse response = oS3Client.GetObject(request))
                    {

                        // Each file is written before its completion entries are appended, so a
                        // second interruption resumes with a shorter list.
                        response.WriteResponseStreamToFile(destPath);

                        HF_Util.WriteLog(sCertPath, targetFolder + "\\" + nOrganID + "logCertComp.txt");
                        HF_Util.WriteLog(sCertFileNameExt, targetFolder + "\\" + nOrganID + "logCertNameComp.txt");

                    }
                }
                catch
                {
                    //stop here if internet connection is disrupted
                    if (!HF_Util.NetCheck())
                    {
                        lblError.Text = "No internet connection. Please check and try again";
                        lblError.ForeColor = Color.Red;
                        lblAdvisor.Visible = false;
                        lblAdvisor.Refresh();

                        // Returning leaves the logs in place so a later click can resume again
                        // from what was completed.
                        return;
                    }
                }

               
                ctr = ctr + 1;

                pbDownloadProgress.PerformStep();

                lblProgressStatus.Text = ctr + " of " + totalctr;
                lblProgressStatus.Refresh();
            }
          
            // Records the full logged count rather than ctr: with 10 paths logged, 4 done before
            // the break and 6 now, the count passed is 10.
            HF_Util.CreateUpdateDownloadLog(nOrganID, logCertFileList.Count());
            HF_Util.clearLog(targetFolder + "\\" + nOrganID + "logCertComp.txt");
            HF_Util.clearLog(targetFolder + "\\" + nOrganID + "logCertNameComp.txt");
            HF_Util.clearLog(targetFolder + "\\" + nOrganID + "logCert.txt");
            // Clearing all four logs ends the unfinished run, so the next click downloads afresh.
            HF_Util.clearLog(targetFolder + "\\" + nOrganID + "logCertName.txt");

            lblError.Text = "Download Completed";
            lblError.ForeColor = Color.Green;
            lblError.Refresh();
            lblAdvisor.Visible = false;
            lblAdvisor.Refresh();

        }
        /// <summary>
        /// Gives the inputs back when a click ends; the pickers follow cbFilterDate.
        /// </summary>
        private void EnableFilter()
        {
            cmbTrainees.Enabled = true;
            cmbCourseList.Enabled = true;
            cmbTraineeType.Enabled = true;
            datePickerStartDate.Enabled = cbFilterDate.Checked;
            datePickerEndDate.Enabled = cbFilterDate.Checked;
            btnDownload.Enabled = true;
            cbFilterDate.Enabled = true;
        }

        private void HF_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Environment.Exit ends the process at once, even during a download, leaving any logs
            // behind for a later resume; lblAdvisor warns the user about this while files are
            // fetched.
            System.Environment.Exit(0); //Close the app after any close button action.
        }
        private void cbFilterDate_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the pickers usable only while the date filter is ticked, the same rule
            // HF_Filter_Load and EnableFilter apply.
            datePickerStartDate.Enabled = cbFilterDate.Checked;
            datePickerEndDate.Enabled = cbFilterDate.Checked;
        }

        private void cmbTraineeType_SelectedIndexChanged(object sender, EventArgs e)
        {
           
            // Replaces the trainee list with those of the selected type, so the trainee selection
            // changes with every change of type.
            DataTable oResult = HF_Util.getFilteredOrganTrainees(Values.ToInt(cmbTraineeType.SelectedValue));
            cmbTrainees.DataSource = oResult;
        }



    }
}
