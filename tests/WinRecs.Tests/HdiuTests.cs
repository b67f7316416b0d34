using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.WinRecs;
using LORLANIX.WinRecs.Windows.Tools.HDIU;
using Xceed.SmartUI;
using Xunit;
using static WinRecs.Tests.RecordToolWindowsTests;

namespace WinRecs.Tests
{
    /// <summary>
    /// Tools > HDIU on the shipped rows (the CMG setting of method year 2024), for the signed-in user behind the licence check, on two
    /// DAD abstracts entered through the client. The shipped hospital's (H1) HDIU active key is a purchase check: the test starts
    /// just behind it, with what the check hands on for a key that grants CMG for 2024.
    /// </summary>
    public class HdiuTests
    {
        [Fact]
        public void Import_MatchesTheGrouperResultLinesToTheAbstracts_ListsTheUnmatchedOne_AndRefusesTheSameFileAgain()
        {
            Site();
            string file = Path.Combine(Path.GetTempPath(), "hdiu-58.csv");
            fWinRecs window = SignedIn(out ICoreController controller);
            fHDIU hdiu = null;
            try
            {
                NewChart(window, controller, "A58HD1");
                NewChart(window, controller, "A58HD2");
                IModule dad = OpenModule(window, controller, eModuleID.CurrentDAD, false);
                EnterVisit(window, dad, "A58HD1", Dad(FieldKeysDAD.InstitutionNumber, "51243", FieldKeysDAD.AdmissionDate, "2026/03/01",
                    FieldKeysDAD.DischargeDate, "2026/03/04", FieldKeysDAD.LastName, "Gagnon", FieldKeysDAD.FirstName, "Lise"));
                EnterVisit(window, dad, "A58HD2", Dad(FieldKeysDAD.InstitutionNumber, "51243", FieldKeysDAD.AdmissionDate, "2026/03/02",
                    FieldKeysDAD.DischargeDate, "2026/03/05", FieldKeysDAD.LastName, "Bouchard", FieldKeysDAD.FirstName, "Rene"));
                // The grouper's result: a header, the two abstracts, and a chart the site never abstracted.
                File.WriteAllLines(file, new[] { "InstitutionNumber,ChartNumber,DischargeDate,BatchYear,BatchPeriod,CMG,RIW,ELOS",
                    "51243,A58HD1,2026/03/04,2026,01,139,1.2345,5.1", "51243,A58HD2,2026/03/05,2026,01,139,0.9876,4.2",
                    "51243,A58HDX,2026/03/06,2026,01,139,1.0000,3.0" });

                Items(window.mnuTools.Items).First(i => eMaintenanceWorkType.HDIU.Equals(i.Tag)).PerformClick();
                hdiu = Application.OpenForms.OfType<fHDIU>().Single();
                object permission = hdiu.GetType().GetProperty("Permission", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(hdiu);
                var keys = (IDictionary)permission.GetType().GetProperty("HDIUPermissions", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(permission);
                Type hospitalPermission = permission.GetType().Assembly.GetType("LORLANIX.WinRecs.Windows.Tools.HDIU.cHDIUHospitalPermission");
                object granted = Activator.CreateInstance(hospitalPermission, true);
                hospitalPermission.GetField("HospitalID").SetValue(granted, 1L);
                hospitalPermission.GetField("GrouperYear").SetValue(granted, 2024);
                hospitalPermission.GetField("CMG").SetValue(granted, true);
                keys.Add(1L * 10000 + 2024, granted);

                ((TextBox)Private(hdiu, "txtMethodYear")).Text = "2024";
                ((TextBox)Private(hdiu, "txtFile")).Text = file;
                var import = (Button)Private(hdiu, "cmdImport");
                import.PerformClick();
                Assert.Equal("hdiu-58.csv: 2 matched, 1 unmatched.", ((Label)Private(hdiu, "lblResult")).Text);
                Assert.Equal(new[] { "Line 4" }, ((ListBox)Private(hdiu, "lstUnmatched")).Items.Cast<string>().ToArray());
                Assert.Equal("3|2|1|2026", Scalar("select totalrecords || '|' || matched || '|' || nonematched || '|' || fiscalyear from aud_hdiu_log where filename = 'hdiu-58.csv'"));

                List<string> shown = Answered(() => import.PerformClick());
                Assert.Contains(shown, m => m.Contains("The file hdiu-58.csv was imported already"));
                Assert.Equal("", ((Label)Private(hdiu, "lblResult")).Text);
                Assert.Equal(0L, Convert.ToInt64(Scalar("select count(*) from hdiu_lock")));
            }
            finally
            {
                hdiu?.Close();
                window.Dispose();
                File.Delete(file);
            }
        }
    }
}
