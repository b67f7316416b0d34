using System;
using System.IO;
using LORLANIX.Winrecs.LaunchReport;
using Xunit;

namespace Reports.Tests
{
    /// <summary>
    /// 034 from its own start (/F S, view) with auditing on in parameters.xml: the report shown leaves its AUD_ReportViewer row
    /// (cAuditLog_Report gives the user id as text to its Int parameter, which the server converts).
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
            string report = Path.Combine(folder, "Census.rpt");
            File.WriteAllText(report, "Title: Census of the day\nTable: VH_Record\n");
            string dataHome = Path.Combine(folder, "data");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(folder, "config"));
            Directory.CreateDirectory(Path.Combine(dataHome, "LORLANIX", "WinRecs3"));
            File.WriteAllText(Path.Combine(dataHome, "LORLANIX", "WinRecs3", "parameters.xml"),
                "<ReportParameters><FolderName>" + folder + "</FolderName><FileName>Census.rpt</FileName><Key>0</Key><SearchString></SearchString>" +
                "<UserID>" + UserID + "</UserID><AuditEnabled>True</AuditEnabled><ServerName>localhost</ServerName><DatabaseName>" + Database.Name + "</DatabaseName>" +
                "<Top>-999999</Top><Left>-999999</Left></ReportParameters>");
            cCommandLineParserRS.Parse("/F S");

            using (fReport form = new fReport())
            {
                Assert.Equal("Report Manager Census of the day", form.Text);
            }

            Assert.Equal(1L, Convert.ToInt64(Database.Scalar($"select count(*) from aud_reportviewer where userid = {UserID} and reportname = '{report}' and actiontype = 'View' and actionlocation = 'Screen' and reportdate >= now() - interval '10 minutes'")));
        }
    }
}
