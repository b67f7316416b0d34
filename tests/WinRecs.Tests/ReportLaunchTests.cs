using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.ModuleManagement;
using LORLANIX.WinRecs;
using Microsoft.Data.SqlClient;
using Xunit;

namespace WinRecs.Tests
{
    /// <summary>
    /// The client's report list (fReportSelect, as a maintenance screen's Print opens it) behind the licence check: the user picks a
    /// report whose stored path is in the '\' form and presses OK; fReportManager writes parameters.xml and starts 034 from
    /// ReportBridge/V20 beside the running program, which shows the report and, auditing being on in the hospital's shipped profile, leaves
    /// its AUD_ReportViewer row; and Tools > Schedule Report, which starts 035 from ReportBridge with the profile's sender. The test installs the client's report programs as the README says: the build put them in
    /// ReportBridge beside the client (here the test bin), the running program is the test runner, and the report runtime is found
    /// in the folder the client is started from.
    /// </summary>
    public class ReportLaunchTests : IDisposable
    {
        private static readonly string Database = Environment.GetEnvironmentVariable("WINRECS_TEST_DB") ?? "winrecs";
        private const int ReportID = 934301;
        private const string RuntimeName = @"C:\Windows\assembly\GAC_MSIL\CrystalDecisions.CrystalReports.Engine\13.0.2000.0__692fbea5521e1304\CrystalDecisions.CrystalReports.Engine.dll";
        private readonly string folder = Path.Combine(Path.GetTempPath(), "report-launch-" + Guid.NewGuid().ToString("N"));
        private readonly string bridge = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "ReportBridge");
        private readonly string startFolder = Environment.CurrentDirectory;
        private readonly string dataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
        private readonly string configHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

        private static void Execute(string sql)
        {
            using (SqlConnection connection = new SqlConnection("Data Source=localhost;Initial Catalog=" + Database))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        private static long Count(string sql)
        {
            using (SqlConnection connection = new SqlConnection("Data Source=localhost;Initial Catalog=" + Database))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                connection.Open();
                return Convert.ToInt64(command.ExecuteScalar());
            }
        }

        public ReportLaunchTests()
        {
            string bin = Path.GetDirectoryName(typeof(ReportLaunchTests).Assembly.Location);
            Directory.CreateDirectory(Path.Combine(folder, "reports"));
            File.WriteAllText(Path.Combine(folder, "reports", "Census.rpt"), "Title: Census of the day\nTable: VH_Record\n");
            // Installed: the report programs beside the running program, the report runtime in the folder the client starts in.
            if (!Directory.Exists(bridge)) Process.Start("ln", "-sfn \"" + Path.Combine(bin, "ReportBridge") + "\" \"" + bridge + "\"").WaitForExit();
            Process.Start("cp", "\"" + Path.Combine(bin, "ReportBridge", "V20", "CrystalDecisions.dll") + "\" \"" + Path.Combine(folder, RuntimeName) + "\"").WaitForExit();
            Environment.CurrentDirectory = folder;
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(folder, "data"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(folder, "config"));
            // The user's local WinRecs3 folder, as the sign-in window leaves it (LogInXmlFile).
            Directory.CreateDirectory(Path.Combine(folder, "data", "LORLANIX", "WinRecs3"));
            Execute($"delete from lu_reports where recordid = {ReportID}; delete from aud_reportviewer where reportname like '%report-launch-%'; " +
                    $"insert into lu_reports (recordid, usercode, userdescription, reportpath) values ({ReportID}, 'CEN', 'Census', '{Path.Combine(folder, "reports", "Census.rpt").Replace('/', '\\')}')");
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = startFolder;
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", configHome);
            Execute($"delete from lu_reports where recordid = {ReportID}; delete from aud_reportviewer where reportname like '%report-launch-%'");
            if (new FileInfo(bridge).Attributes.HasFlag(FileAttributes.ReparsePoint)) Process.Start("rm", "\"" + bridge + "\"").WaitForExit();
        }

        /// <summary>The processes started from the installed bridge's program (their command lines name it), with their command lines.</summary>
        private static (int Pid, string CommandLine)[] Launched(string program)
        {
            return Directory.GetDirectories("/proc").Select(d => Path.GetFileName(d)).Where(p => p.All(char.IsDigit))
                .Select(p => { try { return (int.Parse(p), File.ReadAllText("/proc/" + p + "/cmdline").Replace('\0', ' ')); } catch { return (0, ""); } })
                .Where(p => p.Item2.Contains(program)).ToArray();
        }

        private static System.Collections.Generic.IEnumerable<Control> All(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        [Fact]
        public void PickingAReportAndOK_StartsTheViewerWithTheClientsParameters_WhichShowsAndAuditsTheReport()
        {
            var controller = new cCoreController();
            controller.Initialize(true, eLogInType.WinRecs, false, eDataSource.MSSQL, "localhost", Database, 2L);
            BehindTheLicence.Grant(controller.CoreControlDetail);
            fWinRecs window = new fWinRecs(eLaunchCode.NORMAL, controller);
            cCheckLogInStatus.CreateInstance(window);

            var messages = new System.Collections.Generic.List<string>();
            bool picked = false;
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    // A message (the client's own box or a MessageBox): note its text and close it.
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && (f is fMessageBoxScreen || f.GetType().Name == "MessageBoxForm"));
                    if (box != null)
                    {
                        messages.Add(box is fMessageBoxScreen ? string.Join("|", All(box).OfType<Label>().Select(l => l.Text))
                            : (string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box));
                        box.Close();
                        return;
                    }
                    fReportSelect list = Application.OpenForms.OfType<fReportSelect>().FirstOrDefault(f => f.Visible);
                    if (list == null || picked) return;
                    picked = true;
                    ListView reports = list.Controls.OfType<ListView>().Single();
                    reports.Items.Cast<ListViewItem>().Single(i => (int)i.Tag == ReportID).Selected = true;
                    // Posted, so that the timer ticks on in the windows OK opens.
                    Button ok = list.Controls.OfType<Panel>().SelectMany(p => p.Controls.OfType<Button>()).Single(b => b.Text == "OK");
                    list.BeginInvoke(new Action(ok.PerformClick));
                };
                timer.Start();
                cLaunchReportSelect.Execute(controller, null, 0, "", "LookUp");
                timer.Stop();
            }

            Assert.True(messages.Count == 0, string.Join(" / ", messages));
            string parameters = File.ReadAllText(Path.Combine(folder, "data", "LORLANIX", "WinRecs3", "parameters.xml"));
            Assert.Contains("<FileName>Census.rpt</FileName>", parameters);
            Assert.Contains("<AuditEnabled>True</AuditEnabled>", parameters);
            // The viewer shows the report (and audits the view as the user of the client).
            string view = $"select count(*) from aud_reportviewer where userid = 2 and actiontype = 'View' and reportname like '%report-launch-%Census.rpt'";
            for (int i = 0; i < 600 && Count(view) == 0; i++) Thread.Sleep(100);
            var launched = Launched(Path.Combine(bridge, "V20", "LORLANIX.Winrecs.LaunchReport.exe"));
            foreach (var process in launched) Process.GetProcessById(process.Pid).Kill();
            Assert.Single(launched);
            Assert.Equal(1L, Count(view));
            window.Dispose();
        }

        [Fact]
        public void ToolsScheduleReport_StartsTheSchedulerForTheUsersDatabase_WithTheProfilesSender()
        {
            // The user's e-mail address, as Options > User Profile keeps it (the scheduler access ships).
            Execute("delete from user_elements where recordid = 2 and keycode = 'FLAG_UserEmail'; " +
                    "insert into user_elements values (2, 'FLAG_UserEmail', 'coder@example.test');");
            try
            {
                var controller = new cCoreController();
                controller.Initialize(true, eLogInType.WinRecs, false, eDataSource.MSSQL, "localhost", Database, 2L);
                BehindTheLicence.Grant(controller.CoreControlDetail);
                fWinRecs window = new fWinRecs(eLaunchCode.NORMAL, controller);
                cCheckLogInStatus.CreateInstance(window);
                new cWinRecsScreenToolsMenu(window);

                Items(window.mnuTools).OfType<Xceed.SmartUI.Controls.MenuBar.MenuItem>()
                    .Single(i => i.Tag is eMaintenanceWorkType && (eMaintenanceWorkType)i.Tag == eMaintenanceWorkType.ScheduleReport).PerformClick();

                string scheduler = Path.Combine(bridge, "LORLANIX.WinRecs.ReportSchedule.exe");
                var launched = Launched(scheduler);
                for (int i = 0; i < 100 && launched.Length == 0; i++) { Thread.Sleep(100); launched = Launched(scheduler); }
                foreach (var process in launched) Process.GetProcessById(process.Pid).Kill();
                var started = Assert.Single(launched);
                Assert.EndsWith(" /s localhost /d " + Database + " /u WINRECS /m coder@example.test ", started.CommandLine);
                window.Dispose();
            }
            finally
            {
                Execute("delete from user_elements where recordid = 2 and keycode = 'FLAG_UserEmail'");
            }
        }

        private static System.Collections.Generic.IEnumerable<Xceed.SmartUI.SmartItem> Items(Xceed.SmartUI.SmartItem item)
        {
            return item.Items.Cast<Xceed.SmartUI.SmartItem>().SelectMany(i => new[] { i }.Concat(Items(i)));
        }
    }
}
