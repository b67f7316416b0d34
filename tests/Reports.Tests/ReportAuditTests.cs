using System;
using System.IO;
using LORLANIX.Winrecs.LaunchReport;
using Xunit;

namespace Reports.Tests
{
    /// <summary>
    /// 034 from its own start (/F S, view) with auditing on in parameters.xml: the report shown leaves its AUD_ReportViewer row
    /// (cAuditLog_Report gives the user id as text to its Int parameter, which the server converts); the viewer's Print prints it
    /// on the default printer (the stand-in printer keeps the job: stubs/CrystalReports/Printer.cs).
    /// </summary>
    public class ReportAuditTests : IDisposable
    {
        private const int UserID = 934201;
        private readonly string folder = Runner.NewFolder("report-audit-");
        private readonly string dataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
        private readonly string configHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

        public ReportAuditTests()
        {
            Database.Execute($"delete from aud_reportviewer where userid = {UserID}");
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", configHome);
            Database.Execute($"delete from aud_reportviewer where userid = {UserID}");
        }

        [Fact]
        public void AReportViewedWithAuditingOnLeavesItsAuditRow()
        {
            string report = View("Title: Census of the day\nTable: VH_Record\n", 0);

            using (fReport form = new fReport())
            {
                Assert.Equal("Report Manager Census of the day", form.Text);
            }

            Assert.Equal(1L, Convert.ToInt64(Database.Scalar($"select count(*) from aud_reportviewer where userid = {UserID} and reportname = '{report}' and actiontype = 'View' and actionlocation = 'Screen' and reportdate >= now() - interval '10 minutes'")));
        }

        [Fact]
        public void TheViewersPrintPrintsTheReportWithItsParameterValues()
        {
            string printer = Path.Combine(folder, "printer");
            Environment.SetEnvironmentVariable("WINRECS_PRINTER_FOLDER", printer);
            try
            {
                string report = View("Title: Chart of the patient\nParameter: RecordID Number\n", 4711);
                using (fReport form = new fReport())
                {
                    form.Show();
                    ((System.Windows.Forms.ToolStripButton)typeof(fReport).GetField("tbPrint", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form)).PerformClick();
                }

                string job = File.ReadAllText(Assert.Single(Directory.GetFiles(printer)));
                Assert.Contains("Printer: Default printer", job);
                Assert.Contains("Report: " + report, job);
                Assert.Contains("Parameter: RecordID = 4711", job);
            }
            finally
            {
                Environment.SetEnvironmentVariable("WINRECS_PRINTER_FOLDER", null);
            }
        }

        /// <summary>Writes the report file and the parameters.xml the client writes for viewing it (/F S) with the given key.</summary>
        private string View(string declarations, long key)
        {
            string report = Path.Combine(folder, "Census.rpt");
            File.WriteAllText(report, declarations);
            string dataHome = Path.Combine(folder, "data");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(folder, "config"));
            Directory.CreateDirectory(Path.Combine(dataHome, "LORLANIX", "WinRecs3"));
            File.WriteAllText(Path.Combine(dataHome, "LORLANIX", "WinRecs3", "parameters.xml"),
                "<ReportParameters><FolderName>" + folder + "</FolderName><FileName>Census.rpt</FileName><Key>" + key + "</Key><SearchString></SearchString>" +
                "<UserID>" + UserID + "</UserID><AuditEnabled>True</AuditEnabled><ServerName>localhost</ServerName><DatabaseName>" + Database.Name + "</DatabaseName>" +
                "<Top>-999999</Top><Left>-999999</Left></ReportParameters>");
            cCommandLineParserRS.Parse("/F S");
            return report;
        }
    }
}
