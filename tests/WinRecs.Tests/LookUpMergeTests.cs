using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;
using LORLANIX.WinRecs;
using Xunit;

namespace WinRecs.Tests
{
    /// <summary>
    /// Look-up merge (the source list of fMaintenanceLookUpMerge) on the shipped language layout (114): two languages share a
    /// validate code, so the second is offered as the first's merge source.
    /// </summary>
    public class LookUpMergeTests
    {
        private static readonly string Database = Environment.GetEnvironmentVariable("WINRECS_TEST_DB") ?? "winrecs";

        [Fact]
        public void SourceList_ClearedWhenTheTargetIsCleared_MergesNothing()
        {
            LookUpCodesAndInstitutionTests.Scalar("insert into lu_languages (recordid, usercode, validatecode, userdescription) values (9138001, 'M138A', 'M138', 'Merge target'), (9138002, 'M138B', 'M138', 'Merge source')");
            try
            {
                var controller = new cCoreController();
                controller.Initialize(true, eLogInType.WinRecs, false, eDataSource.MSSQL, "localhost", Database, 2L);
                var layout = new cMaintenanceWorkAreaTypeAttributes();
                cFetchLookUpLayout.Execute(114, layout);
                var sources = new MaintenanceMergeSourceLU();
                sources.Build(controller, layout, 9138001, "M138");
                // The target list was cleared (fMaintenanceLookUpMerge clears the source list with it): no source is shown.
                sources.Clear();

                int asked = 0;
                using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) =>
                    {
                        foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList()) { asked++; form.Close(); }
                    };
                    timer.Start();
                    typeof(MaintenanceMergeSourceLU).GetMethod("wbtnMerge_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(sources, new object[] { null, EventArgs.Empty });
                }

                Assert.Equal(0, asked);
                Assert.Equal(2L, Convert.ToInt64(LookUpCodesAndInstitutionTests.Scalar("select count(*) from lu_languages where recordid in (9138001, 9138002)")));
            }
            finally
            {
                LookUpCodesAndInstitutionTests.Scalar("delete from lu_languages where recordid in (9138001, 9138002)");
            }
        }
    }
}
