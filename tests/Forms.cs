using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HF_Download.Tests
{
    /// <summary>
    /// Drives the forms as a user does: their controls and handlers are private, so they are
    /// reached by reflection. No form is closed, since closing one ends the process.
    /// </summary>
    static class Forms
    {
        public static T Get<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public static void Click(Form form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        public static CALRONOR SignIn(string organ, string person, string pass)
        {
            CALRONOR signIn = new CALRONOR();
            signIn.Show();
            Get<TextBox>(signIn, "txtOrganIdent").Text = organ;
            Get<TextBox>(signIn, "txtPersonIdent").Text = person;
            Get<TextBox>(signIn, "txtPass").Text = pass;
            Click(signIn, "btnDownload_Click");
            return signIn;
        }

        /// <summary>
        /// The filter window that a sign-in to ORG1 opens.
        /// </summary>
        public static HF_Filter OpenFilter()
        {
            SignIn("ORG1", "admin1", "pass1");
            return Application.OpenForms.OfType<HF_Filter>().Last();
        }

        /// <summary>
        /// Where the tests' downloads go: below the home folder, which the folder dialog lists as
        /// "Personal".
        /// </summary>
        public static readonly string Downloads = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "HF_Download.Tests");

        public static string NewFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Downloads, Guid.NewGuid().ToString("N"))).FullName;
        }

        /// <summary>
        /// Answers the next folder dialog as a user does: opens "Personal" and the folders below
        /// it down to the folder, selects it and presses OK.
        /// </summary>
        public static void AnswerFolderDialog(string folder)
        {
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog == null)
                    return;
                timer.Stop();
                TreeView tree = dialog.Controls.OfType<TreeView>().Single();
                TreeNode node = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Personal");
                string home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                foreach (string name in folder.Substring(home.Length + 1).Split(Path.DirectorySeparatorChar))
                {
                    node.Expand();
                    node = node.Nodes.Cast<TreeNode>().Single(n => n.Text == name);
                }
                tree.SelectedNode = node;
                dialog.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
            };
            timer.Start();
        }

        /// <summary>
        /// Points the program's connection probe at another URL. Mono reads its settings once and
        /// keeps them in its configuration system, so they are changed there.
        /// </summary>
        public static void SetProbeUrl(string url)
        {
            object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Configuration config = (Configuration)system.GetType().GetProperty("Configuration", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(system);
            config.AppSettings.Settings["NetCheckUrl"].Value = url;
        }

        /// <summary>
        /// The path of one of organisation 1's download logs, such as "logCert.txt".
        /// </summary>
        public static string Log(string name)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CALRONOR", "1" + name);
        }

        public static object Db(string sql)
        {
            using (NpgsqlConnection conn = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["HF"].ConnectionString))
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, conn))
            {
                conn.Open();
                return cmd.ExecuteScalar();
            }
        }
    }
}
