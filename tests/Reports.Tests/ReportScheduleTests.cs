using System;
using System.IO;
using LORLANIX.WinRecs.ReportSchedule;
using Xunit;

namespace Reports.Tests
{
    /// <summary>
    /// 035: LORLANIX.WinRecs.ReportSchedule.exe /S server /D database /T smtp server /N smtp port: its timer picks the
    /// distributions that are due now, exports each report and mails it, and stamps the row's last run.
    /// </summary>
    public class ReportScheduleTests : IDisposable
    {
        private readonly string folder = Runner.NewFolder("report-schedule-");

        private static void Clear()
        {
            Database.Execute("delete from lu_reportdistribution where recordid in (935001, 935002, 935003); delete from lu_reports where recordid in (935001, 935002, 935003); delete from lu_maintenance where recordid between 935001 and 935004");
        }

        public ReportScheduleTests()
        {
            Clear();
            int otherDay = ((int)DateTime.Now.DayOfWeek + 3) % 7;
            Database.Execute("insert into lu_maintenance (recordid, lookupid, validatecode, userdescription) values (935001, 'EMailFormat', 'PDF', 'PDF'), " +
                "(935002, 'FrequencySchedule', 'D', 'Daily'), (935003, 'FrequencySchedule', 'W', 'Weekly'), (935004, 'FrequencyDayWeek', '" + otherDay + "', 'Another day')");
            Directory.CreateDirectory(Path.Combine(folder, "reports"));
            string report = Path.Combine(folder, "reports", "Census.rpt");
            File.WriteAllText(report, "Title: Census\nParameter: @InstitutionCode String\nTable: VH_Record\n");
            // "Annual" (weekly, on another day of the week) sorts first and is not due; "Census" (daily at 00:00, last run
            // three days ago) is due.
            Database.Execute($"insert into lu_reports (recordid, usercode, userdescription, reportpath, emailformat) values (935001, 'CEN', 'Census', '{report}', 935001), (935002, 'ANN', 'Annual', '{report}', 935001)");
            Database.Execute("insert into lu_reportdistribution (recordid, occurrence, hospitalid, emailaddress, printers, printcopy, frequencyschedule, frequencydayweek, frequencytime, lastprintdate) values " +
                "(935001, 1, 0, 'due@example.test', '', 1, 935002, 0, '00:00', now() - interval '3 days'), " +
                "(935002, 1, 0, 'notdue@example.test', '', 1, 935003, 935004, '00:00', now() - interval '3 days')");
        }

        public void Dispose()
        {
            Clear();
        }

        [Fact]
        public void TheTimerExportsAndMailsTheReportThatIsDueAndOnlyThatOne()
        {
            string home = Path.Combine(folder, "home");
            using (SmtpSink smtp = new SmtpSink())
            using (var process = Runner.Start(typeof(cReports).Assembly.Location, home, "/S localhost /D " + Database.Name + " /T 127.0.0.1 /N " + smtp.Port + " /M scheduler@example.test"))
            {
                string mail = smtp.WaitForMessage(TimeSpan.FromSeconds(120));
                bool stillRunning = !process.HasExited;
                if (stillRunning) process.Kill();

                Assert.True(stillRunning, "the scheduler ended");
                Assert.NotNull(mail);
                Assert.Contains("RCPT TO:<due@example.test>", mail);
                Assert.Contains("Subject: Census", mail);
                Assert.Contains("filename=Census.pdf", mail);
                string exported = Runner.FindFile(home, "Census.pdf");
                Assert.NotNull(exported);
                Assert.Contains("Report: " + Path.Combine(folder, "reports", "Census.rpt"), File.ReadAllText(exported));
                // The due row's last run is today now; the other row was not picked.
                Assert.Equal(DateTime.Today, ((DateTime)Database.Scalar("select lastprintdate from lu_reportdistribution where recordid = 935001")).Date);
                Assert.Equal(DateTime.Today.AddDays(-3), ((DateTime)Database.Scalar("select lastprintdate from lu_reportdistribution where recordid = 935002")).Date);
            }
        }

        [Fact]
        public void AWeeklyRowMailedEarlierToday_IsNotMailedAgainOnALaterTick()
        {
            // "Admissions" is mailed weekly (the shipped 731) on today's day of the week (the shipped 740 Monday .. 746 Sunday) at
            // 00:00, in PDF (the shipped 791), and was mailed a minute ago (as at 01:01, the next tick being 01:02); it sorts
            // first, before the due "Census".
            int weekday = 740 + ((int)DateTime.Now.DayOfWeek + 6) % 7;
            Database.Execute("insert into lu_reports (recordid, usercode, userdescription, reportpath, emailformat) select 935003, 'ADM', 'Admissions', reportpath, 791 from lu_reports where recordid = 935001");
            Database.Execute("insert into lu_reportdistribution (recordid, occurrence, hospitalid, emailaddress, printers, printcopy, frequencyschedule, frequencydayweek, frequencytime, lastprintdate) values " +
                $"(935003, 1, 0, 'weekly@example.test', '', 1, 731, {weekday}, '00:00', greatest(date_trunc('day', now()), date_trunc('minute', now()) - interval '1 minute'))");
            object mailed = Database.Scalar("select lastprintdate from lu_reportdistribution where recordid = 935003");

            string home = Path.Combine(folder, "home");
            using (SmtpSink smtp = new SmtpSink())
            using (var process = Runner.Start(typeof(cReports).Assembly.Location, home, "/S localhost /D " + Database.Name + " /T 127.0.0.1 /N " + smtp.Port + " /M scheduler@example.test"))
            {
                string mail = smtp.WaitForMessage(TimeSpan.FromSeconds(120));
                if (!process.HasExited) process.Kill();

                // The tick mailed the due row and left the weekly row as it was.
                Assert.NotNull(mail);
                Assert.Contains("RCPT TO:<due@example.test>", mail);
                Assert.DoesNotContain("weekly@example.test", mail);
                Assert.Equal(mailed, Database.Scalar("select lastprintdate from lu_reportdistribution where recordid = 935003"));
            }
        }
    }
}
