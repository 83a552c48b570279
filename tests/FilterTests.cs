/*
 * Drives organisation ORG1's filter window through its lists, its date box and its downloads, then
 * checks the files in the chosen folder, the messages, the download log row and the four resume
 * logs. xUnit builds a new instance for each test, so the constructor clears organisation 1's logs
 * before each test and Dispose deletes the download folders after it. Each downloaded file's
 * content is compared with a certificate path.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Xunit;
using static HF_Download.Tests.Forms;

namespace HF_Download.Tests
{
    public class FilterTests : IDisposable
    {
        /// <summary>
        /// The four logs that track a download's progress; Log adds organisation 1's prefix and
        /// folder to each name.
        /// </summary>
        static readonly string[] Logs = { "logCert.txt", "logCertName.txt", "logCertComp.txt", "logCertNameComp.txt" };

        /// <summary>
        /// A leftover logCert line would make logCheck report a cut-off download, so each test
        /// starts with no logs.
        /// </summary>
        public FilterTests()
        {
            foreach (string log in Logs.Where(log => File.Exists(Log(log))))
                File.Delete(Log(log));
        }

        public void Dispose()
        {
            // Removes every test download folder with its contents.
            if (Directory.Exists(Downloads))
                Directory.Delete(Downloads, true);
        }

        /// <summary>
        /// Clicks Start Download and answers the folder dialog with a new folder, which it returns.
        /// </summary>
        static string Download(HF_Filter filter)
        {
            string folder = NewFolder();
            // The folder dialog is modal and blocks the click handler until it closes, so its
            // answer is armed before the click; the timer then ticks inside the dialog's message
            // loop.
            AnswerFolderDialog(folder);
            Click(filter, "btnDownload_Click");
            return folder;
        }

        static string[] Files(string folder)
        {
            // Sorted, so the checks do not depend on the order the file system returns.
            return Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n).ToArray();
        }

        static string[] Rows(ComboBox list, string column)
        {
            // Reads the bound table, not the shown items, so the "All" row heads every result.
            return ((DataTable)list.DataSource).Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToArray();
        }

        [Fact]
        public void ListsFollowTheTraineeTypeAndTheDateBox()
        {
            HF_Filter filter = OpenFilter();
            ComboBox types = Get<ComboBox>(filter, "cmbTraineeType");
            ComboBox trainees = Get<ComboBox>(filter, "cmbTrainees");
            ComboBox courses = Get<ComboBox>(filter, "cmbCourseList");

            // Each list starts with the "All" row that WithAll inserts, followed by the rows in
            // name order.
            Assert.Equal(new[] { "All", "Staff", "Volunteer" }, Rows(types, "Type"));
            Assert.Equal(new[] { "All", "Ann Baker", "Carl Dunn", "Eve Fox" }, Rows(trainees, "TraineeAKA"));
            Assert.Equal(new[] { "All", "Fire Safety", "Moving and Handling: People Safely" }, Rows(courses, "CBTTitle"));
            // The drop-down is as wide as the longest training title times 5: 34 characters give
            // 170.
            Assert.Equal("Moving and Handling: People Safely".Length * 5, courses.DropDownWidth);

            // Index 2 is "Volunteer"; choosing it reloads the trainees of that type, still headed
            // by "All".
            types.SelectedIndex = 2;
            Assert.Equal(new[] { "All", "Eve Fox" }, Rows(trainees, "TraineeAKA"));

            CheckBox dateBox = Get<CheckBox>(filter, "cbFilterDate");
            // The date pickers follow the check box: off at the start, on when it is checked, off
            // again when it is cleared.
            Assert.False(Get<DateTimePicker>(filter, "datePickerStartDate").Enabled);
            dateBox.Checked = true;
            Assert.True(Get<DateTimePicker>(filter, "datePickerStartDate").Enabled);
            Assert.True(Get<DateTimePicker>(filter, "datePickerEndDate").Enabled);
            dateBox.Checked = false;
            Assert.False(Get<DateTimePicker>(filter, "datePickerEndDate").Enabled);
        }

        [Fact]
        public void DownloadFetchesEveryMatchingCertificate()
        {
            HF_Filter filter = OpenFilter();
            Label error = Get<Label>(filter, "lblError");
            // No certificate falls in 2020, and the click reports that in lblError.
            Get<CheckBox>(filter, "cbFilterDate").Checked = true;
            Get<DateTimePicker>(filter, "datePickerStartDate").Value = new DateTime(2020, 1, 1);
            Get<DateTimePicker>(filter, "datePickerEndDate").Value = new DateTime(2020, 12, 31);
            Click(filter, "btnDownload_Click");
            Assert.Equal("No certificate available in current filter", error.Text);

            Get<CheckBox>(filter, "cbFilterDate").Checked = false;
            // Clears the log table so the certcount read at the end can only come from this
            // download.
            Db("DELETE FROM downloadlog");
            // A fresh download lands in a "CALRONOR Download" folder inside the chosen one.
            string download = Path.Combine(Download(filter), "CALRONOR Download");
            // Each name is trainee and training; the title's colon is dropped while its spaces
            // stay.
            Assert.Equal(new[] { "Ann Baker - Fire Safety.pdf", "Ann Baker - Moving and Handling People Safely.pdf",
                "Carl Dunn - Fire Safety.pdf", "Eve Fox - Moving and Handling People Safely.pdf" },
                Files(download));
            // The name comes from trainee and training, not from the stored path, whose upper-case
            // extension the file does not keep.
            Assert.Equal("certs/3.PDF", File.ReadAllText(Path.Combine(download, "Ann Baker - Moving and Handling People Safely.pdf")));
            Assert.Equal("Download Completed", error.Text);
            Assert.Equal("4 of 4", Get<Label>(filter, "lblProgressStatus").Text);
            Assert.Equal(4, (int)Db("SELECT certcount FROM downloadlog WHERE organid = 1"));
            // A finished download empties all four logs, so the next sign-in finds nothing to
            // resume.
            Assert.All(Logs, log => Assert.Equal("", File.ReadAllText(Log(log))));
        }

        [Fact]
        public void FiltersNarrowTheDownload()
        {
            HF_Filter filter = OpenFilter();
            // Only "Volunteer" is left, and its one trainee's single certificate is downloaded.
            Get<ComboBox>(filter, "cmbTraineeType").SelectedIndex = 2;
            Assert.Equal(new[] { "Eve Fox - Moving and Handling People Safely.pdf" },
                Files(Path.Combine(Download(filter), "CALRONOR Download")));

            // Both ends of the date range count.
            Get<ComboBox>(filter, "cmbTraineeType").SelectedIndex = 0;
            Get<ComboBox>(filter, "cmbCourseList").SelectedIndex = 1;
            Get<CheckBox>(filter, "cbFilterDate").Checked = true;
            Get<DateTimePicker>(filter, "datePickerStartDate").Value = new DateTime(2026, 10, 5);
            Get<DateTimePicker>(filter, "datePickerEndDate").Value = new DateTime(2026, 10, 19);
            Assert.Equal(new[] { "Ann Baker - Fire Safety.pdf", "Carl Dunn - Fire Safety.pdf" },
                Files(Path.Combine(Download(filter), "CALRONOR Download")));
        }

        [Fact]
        public void LostConnectionKeepsTheLogsAndTheButtonForTheResume()
        {
            HF_Filter filter = OpenFilter();
            // Saved so the finally block can put the probe and the storage endpoint back.
            string url = ConfigurationManager.AppSettings["NetCheckUrl"];
            string storage = Environment.GetEnvironmentVariable("AWS_ENDPOINT_URL");
            // Storage and probe are both out of reach, and the SDK tries once instead of retrying.
            SetProbeUrl("http://127.0.0.1:9/");
            Environment.SetEnvironmentVariable("AWS_ENDPOINT_URL", "http://127.0.0.1:9");
            Environment.SetEnvironmentVariable("AWS_RETRY_MODE", "standard");
            Environment.SetEnvironmentVariable("AWS_MAX_ATTEMPTS", "1");
            try
            {
                Download(filter);
            }
            finally
            {
                // Restored even when the download throws, because the tests run one after another
                // and later ones need the real probe and storage; null removes a variable.
                SetProbeUrl(url);
                Environment.SetEnvironmentVariable("AWS_ENDPOINT_URL", storage);
                Environment.SetEnvironmentVariable("AWS_RETRY_MODE", null);
                Environment.SetEnvironmentVariable("AWS_MAX_ATTEMPTS", null);
            }

            // The button stays enabled so the user can resume.
            Assert.Equal("No internet connection. Please check and try again", Get<Label>(filter, "lblError").Text);
            Assert.True(Get<Button>(filter, "btnDownload").Enabled);
            // All four certificates were queued in logCert before the failure, and none reached
            // the completed log.
            Assert.Equal(4, File.ReadAllLines(Log("logCert.txt")).Length);
            Assert.Equal("", File.ReadAllText(Log("logCertComp.txt")));
        }

        [Fact]
        public void ResumeFetchesOnlyWhatTheLogsShowAsNotCompleted()
        {
            // Ann Baker's second Fire Safety certificate has the same file name as her first.
            Directory.CreateDirectory(Path.GetDirectoryName(Log("logCert.txt")));
            // Three certificates queued and one finished: the state a cut-off download leaves in
            // the logs.
            File.WriteAllLines(Log("logCert.txt"), new[] { "certs/1.pdf", "certs/2.pdf", "certs/4.pdf" });
            File.WriteAllLines(Log("logCertName.txt"), new[] { "Ann Baker - Fire Safety.pdf", "Carl Dunn - Fire Safety.pdf", "Ann Baker - Fire Safety.pdf" });
            File.WriteAllLines(Log("logCertComp.txt"), new[] { "certs/1.pdf" });
            File.WriteAllLines(Log("logCertNameComp.txt"), new[] { "Ann Baker - Fire Safety.pdf" });
            HF_Filter filter = OpenFilter();
            // At sign-in logCert is not empty, so this click resumes from the logs.
            string folder = Download(filter);

            // Only the two unfinished certificates are fetched, straight into the chosen folder.
            Assert.Equal(new[] { "Ann Baker - Fire Safety.pdf", "Carl Dunn - Fire Safety.pdf" }, Files(folder));
            Assert.Equal("certs/2.pdf", File.ReadAllText(Path.Combine(folder, "Carl Dunn - Fire Safety.pdf")));
            // Completion is matched by path: matching by name would have taken certs/4.pdf for
            // done, since its name is already in logCertNameComp.
            Assert.Equal("certs/4.pdf", File.ReadAllText(Path.Combine(folder, "Ann Baker - Fire Safety.pdf")));
            Assert.Equal("Download Completed", Get<Label>(filter, "lblError").Text);
            Assert.True(Get<Button>(filter, "btnDownload").Enabled);
            // The log records all three certificates of the resumed download, not just the two
            // fetched now.
            Assert.Equal(3, (int)Db("SELECT certcount FROM downloadlog WHERE organid = 1"));
            Assert.All(Logs, log => Assert.Equal("", File.ReadAllText(Log(log))));
        }
    }
}
