using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;

using Npgsql;

namespace HF_Download
{
    /// <summary>
    /// The database, connection and log file work of both forms. The database is the one that
    /// App.config's "HF" connection string names.
    /// </summary>
    static class HF_Util
    {
        public static string error = "";

        public static bool NetCheck()
        {
            try
            {
                using (WebClient client = new WebClient())
                using (client.OpenRead(ConfigurationManager.AppSettings["NetCheckUrl"]))
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        public static int verifyLogin(string organ, string person, string pass)
        {
            return Values.ToInt(Scalar("SELECT o.organid FROM organisations o JOIN persons p ON p.organid = o.organid" +
                " WHERE o.organident = @organ AND p.personident = @person AND p.password = @pass",
                new NpgsqlParameter("organ", organ), new NpgsqlParameter("person", person), new NpgsqlParameter("pass", pass)));
        }

        /// <summary>
        /// Access key, secret key, region, bucket and subdirectory.
        /// </summary>
        public static string[] getAppKeys()
        {
            DataTable dt = Query("SELECT accesskey, secretkey, region, bucketname, subdirectory FROM appkeys LIMIT 1");
            if (dt.Rows.Count == 0)
            {
                error = "The download keys are missing. Please contact your administrator.";
                return new string[] { "", "", "", "", "" };
            }
            return dt.Rows[0].ItemArray.Select(Values.ToText).ToArray();
        }

        /// <summary>
        /// True when none of the organisation's certificates is still waiting to be printed.
        /// </summary>
        public static bool checkPrintedCertificates(int organID)
        {
            return Values.ToInt(Scalar("SELECT COUNT(*) FROM certificates c JOIN trainees t ON t.userid = c.userid" +
                " WHERE t.organid = @organ AND c.certpath IS NULL", new NpgsqlParameter("organ", organID))) == 0;
        }

        public static bool ScheduleCertificate(int organID)
        {
            try
            {
                Scalar("INSERT INTO schedulerequests (organid, requestedat) VALUES (@organ, now())", new NpgsqlParameter("organ", organID));
                return true;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// The signed-in organisation's trainee types, trainees and trainings, each list headed
        /// by an "All" row.
        /// </summary>
        public static DataSet getOrganTraineesAndCourses()
        {
            NpgsqlParameter organ = new NpgsqlParameter("organ", CALRONOR.nOrganID);
            DataSet ds = new DataSet();
            ds.Tables.Add(WithAll("dtTraineeTypeList", Query("SELECT typeid AS \"TypeID\", type AS \"Type\" FROM traineetypes WHERE organid = @organ ORDER BY type", organ), 0));
            ds.Tables.Add(getFilteredOrganTrainees(0));
            ds.Tables.Add(WithAll("dtCourseList", Query("SELECT cbtident AS \"CBTIdent\", cbttitle AS \"CBTTitle\" FROM trainings WHERE organid = @organ ORDER BY cbttitle", organ.Clone()), ""));
            return ds;
        }

        /// <summary>
        /// The signed-in organisation's trainees of the type; 0 gives all types.
        /// </summary>
        public static DataTable getFilteredOrganTrainees(int typeID)
        {
            return WithAll("dtTraineeList", Query("SELECT userid AS \"UserID\", traineeaka AS \"TraineeAKA\" FROM trainees" +
                " WHERE organid = @organ AND (@type = 0 OR typeid = @type) ORDER BY traineeaka",
                new NpgsqlParameter("organ", CALRONOR.nOrganID), new NpgsqlParameter("type", typeID)), 0);
        }

        /// <summary>
        /// The signed-in organisation's printed certificates that match the filter: 0 or "" matches
        /// every trainee, training or type, and the dates ('dd-MMM-yyyy', inclusive) count only
        /// when filterDate is true.
        /// </summary>
        public static DataTable getFilteredCertList(int userID, string courseIdent, string startdate, string enddate, bool filterDate, int typeID)
        {
            string sql = "SELECT c.certpath AS \"certPath\", t.traineeaka || ' - ' || k.cbttitle AS \"CertName\"" +
                " FROM certificates c JOIN trainees t ON t.userid = c.userid JOIN trainings k ON k.cbtident = c.cbtident" +
                " WHERE t.organid = @organ AND c.certpath IS NOT NULL AND (@user = 0 OR c.userid = @user)" +
                " AND (@course = '' OR c.cbtident = @course) AND (@type = 0 OR t.typeid = @type)";
            if (filterDate)
            {
                sql += " AND c.issuedate BETWEEN CAST(@start AS date) AND CAST(@end AS date)";
            }
            return Query(sql + " ORDER BY c.certid",
                new NpgsqlParameter("organ", CALRONOR.nOrganID), new NpgsqlParameter("user", userID),
                new NpgsqlParameter("course", courseIdent), new NpgsqlParameter("type", typeID),
                new NpgsqlParameter("start", startdate), new NpgsqlParameter("end", enddate));
        }

        public static void CreateUpdateDownloadLog(int organID, int count)
        {
            Scalar("INSERT INTO downloadlog (organid, downloadedat, certcount) VALUES (@organ, now(), @count)" +
                " ON CONFLICT (organid) DO UPDATE SET downloadedat = now(), certcount = @count",
                new NpgsqlParameter("organ", organID), new NpgsqlParameter("count", count));
        }

        /// <summary>
        /// Creates the logs' folder and whichever of the four logs is missing. True when logCert
        /// holds a line: a download was cut off and must resume.
        /// </summary>
        public static bool logCheck(string logCert, string logCertName, string logCertComp, string logCertNameComp)
        {
            try
            {
                Directory.CreateDirectory(logCert.Substring(0, logCert.LastIndexOfAny(new char[] { '\\', '/' })));
                foreach (string path in new string[] { logCert, logCertName, logCertComp, logCertNameComp })
                {
                    if (!File.Exists(path))
                    {
                        File.WriteAllText(path, "");
                    }
                }
                return File.ReadAllLines(logCert).Length > 0;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }

        public static void WriteLog(string line, string path)
        {
            File.AppendAllText(path, line + Environment.NewLine);
        }

        public static void clearLog(string path)
        {
            File.WriteAllText(path, "");
        }

        static NpgsqlConnection Connect()
        {
            return new NpgsqlConnection(ConfigurationManager.ConnectionStrings["HF"].ConnectionString);
        }

        static DataTable Query(string sql, params NpgsqlParameter[] parameters)
        {
            using (NpgsqlConnection conn = Connect())
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, conn))
            {
                cmd.Parameters.AddRange(parameters);
                DataTable dt = new DataTable();
                new NpgsqlDataAdapter(cmd).Fill(dt);
                return dt;
            }
        }

        static object Scalar(string sql, params NpgsqlParameter[] parameters)
        {
            using (NpgsqlConnection conn = Connect())
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, conn))
            {
                cmd.Parameters.AddRange(parameters);
                conn.Open();
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Names the list and puts the "All" row, which the filter reads as no filter, at its head.
        /// </summary>
        static DataTable WithAll(string name, DataTable dt, object allValue)
        {
            dt.TableName = name;
            DataRow row = dt.NewRow();
            row[0] = allValue;
            row[1] = "All";
            dt.Rows.InsertAt(row, 0);
            return dt;
        }
    }
}
