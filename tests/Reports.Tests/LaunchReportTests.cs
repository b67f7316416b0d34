using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LORLANIX.Winrecs.LaunchReport;
using Xunit;

namespace Reports.Tests
{
    /// <summary>
    /// 034: LORLANIX.Winrecs.LaunchReport.exe /F E (export the report and mail it) with its other inputs in
    /// LocalApplicationData/LORLANIX/WinRecs3/parameters.xml, against the test database's report rows.
    /// </summary>
    public class LaunchReportTests : IDisposable
    {
        private const int ReportID = 934001;
        private readonly string folder = Runner.NewFolder("launch-report-");

        public LaunchReportTests()
        {
            Database.Execute($"delete from lu_reportdistribution where recordid = {ReportID}; delete from lu_reports where recordid = {ReportID}; delete from lu_maintenance where recordid = {ReportID}");
            Database.Execute($"insert into lu_maintenance (recordid, lookupid, validatecode, userdescription) values ({ReportID}, 'EMailFormat', 'PDF', 'PDF')");
            Database.Execute($"insert into lu_reports (recordid, usercode, userdescription, reportpath, emailformat) values ({ReportID}, 'Census report', 'Census', '', {ReportID})");
            Database.Execute($"insert into lu_reportdistribution (recordid, occurrence, hospitalid, emailaddress, printers, printcopy) values ({ReportID}, 1, 0, 'ward@example.test', '', 0)");
            Directory.CreateDirectory(Path.Combine(folder, "reports"));
            File.WriteAllText(Path.Combine(folder, "reports", "Census.rpt"), "Title: Census of the day\nParameter: RecordID Number\nParameter: HospitalName String\nTable: VH_Record\n");
        }

        public void Dispose()
        {
            Database.Execute($"delete from lu_reportdistribution where recordid = {ReportID}; delete from lu_reports where recordid = {ReportID}; delete from lu_maintenance where recordid = {ReportID}");
        }

        /// <summary>Writes parameters.xml under dataHome as 031's fReportManager does for the launcher.</summary>
        private void WriteParameters(string dataHome, string fileName)
        {
            string parameters = Path.Combine(dataHome, "LORLANIX", "WinRecs3");
            Directory.CreateDirectory(parameters);
            File.WriteAllText(Path.Combine(parameters, "parameters.xml"),
                "<ReportParameters><ReportID>" + ReportID + "</ReportID><FolderName>" + Path.Combine(folder, "reports") + "</FolderName>" +
                "<FileName>" + fileName + "</FileName><Key>42</Key><SearchString></SearchString><HospitalName>General</HospitalName>" +
                "<ServerName>localhost</ServerName><DatabaseName>" + Database.Name + "</DatabaseName><UserID>0</UserID><Top>-999999</Top><Left>-999999</Left></ReportParameters>");
        }

        [Fact]
        public void MailActionExportsTheReportWithItsParametersAndMailsTheFile()
        {
            string home = Path.Combine(folder, "home");
            WriteParameters(Path.Combine(home, ".local", "share"), "Census.rpt");

            using (SmtpSink smtp = new SmtpSink())
            using (var process = Runner.Start(typeof(fReport).Assembly.Location, home, "/F E /T 127.0.0.1 /O " + smtp.Port + " /M reports@example.test"))
            {
                bool exited = process.WaitForExit(120000);
                if (!exited) process.Kill();
                string mail = smtp.WaitForMessage(TimeSpan.FromSeconds(1));

                Assert.True(exited, "the launcher did not end (a message box is waiting)");
                Assert.Equal(0, process.ExitCode);
                // The export is written where the program puts it (its user application data folder) and names the report
                // and the values its parameters got from parameters.xml.
                string exported = Runner.FindFile(home, "Census.pdf");
                Assert.NotNull(exported);
                string text = File.ReadAllText(exported);
                Assert.Contains("Report: " + Path.Combine(folder, "reports", "Census.rpt"), text);
                Assert.Contains("Format: PortableDocFormat", text);
                Assert.Contains("Parameter: RecordID = 42", text);
                Assert.Contains("Parameter: HospitalName = General", text);
                // ... and mailed to the report's distribution address, subject its code.
                Assert.NotNull(mail);
                Assert.Contains("RCPT TO:<ward@example.test>", mail);
                Assert.Contains("Subject: Census report", mail);
                Assert.Contains("filename=Census.pdf", mail);
            }
        }

        [Fact]
        public void AMissingReportFileIsRefusedWithAMessageAndNothingIsExported()
        {
            string dataHome = Path.Combine(folder, "data");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(folder, "config"));
            WriteParameters(dataHome, "Missing.rpt");
            cCommandLineParserRS.Parse("/F E /T 127.0.0.1 /O 1 /M reports@example.test");

            string message = MessageShownBy(() =>
            {
                using (fReport form = new fReport())
                {
                    Assert.True(form.IsDisposed);
                }
            });

            Assert.Equal("The file(" + Path.Combine(folder, "reports", "Missing.rpt") + ") does not exist in the saved path or there is a problem accessing it, please make sure file exists in the specified path and its accessible", message);
            Assert.Null(Runner.FindFile(folder, "Missing.*"));
        }

        [Fact]
        public void AMissingParametersFileIsReportedAndReadsAsNotLoaded()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(folder, "no-parameters"));
            bool read = true;
            string message = MessageShownBy(() => read = new cParameters().Read());

            Assert.False(read);
            Assert.Contains("parameters.xml", message);
        }

        /// <summary>Runs the step and returns the text of the message box it shows, which is closed.</summary>
        private static string MessageShownBy(Action run)
        {
            string message = null;
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                // Ticks run inside the message box's loop: note its text and close it.
                timer.Tick += (sender, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box == null) return;
                    message = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    box.Close();
                };
                timer.Start();
                run();
                timer.Stop();
            }
            return message;
        }
    }
}
