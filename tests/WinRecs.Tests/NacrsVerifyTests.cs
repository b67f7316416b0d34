using System;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.ModuleManagement;
using LORLANIX.WinRecs;
using Microsoft.Data.SqlClient;
using Xunit;

namespace WinRecs.Tests
{
    /// <summary>
    /// Verify of a plain NACRS visit behind the licence check: its ED intervention, investigation and project groups hold one
    /// blank occurrence each, and the system and customer edits (the 173/174/175 picklist and count edits and W158a08 among
    /// them) run to their end and report their messages.
    /// </summary>
    public class NacrsVerifyTests
    {
        private static readonly string Database = Environment.GetEnvironmentVariable("WINRECS_TEST_DB") ?? "winrecs";

        [Fact]
        public void PlainVisit_VerifiesWithBothLibraries_AndReportsMessages()
        {
            var controller = new cCoreController();
            controller.Initialize(true, eLogInType.WinRecs, false, eDataSource.MSSQL, "localhost", Database, 2L);
            BehindTheLicence.Grant(controller.CoreControlDetail);
            new fWinRecs(eLaunchCode.NORMAL, controller).Show();
            IModule module = controller.GetModule(eModuleOwner.Module, eModuleID.CurrentNACRS3);

            Assert.True(cRecordNew.Execute(controller, module, false, Chart("H30NACRS")));
            module.GetFieldElement(FieldKeysNACRS.VisitDate)[eFieldValueKey.Input] = "2026/11/02";
            module.GetFieldElement(FieldKeysNACRS.ProblemCode)[eFieldValueKey.Input] = "S009";
            // The save of a record opened as the user's own asks whether the abstract is complete: the box is closed unanswered.
            using (var answering = new System.Windows.Forms.Timer { Interval = 50 })
            {
                answering.Tick += (s, e) => System.Windows.Forms.Application.OpenForms.OfType<fMessageBoxScreen>().Where(f => f.Visible).ToList().ForEach(box => box.Close());
                answering.Start();
                Assert.True(cRecordSave.Execute(module));
            }

            IVerifyType verifyType = module.Verify(eVerifyLevel.Full, eEditLibrary.Both);

            Assert.Equal(eVerifyType.Error, verifyType.VerifyTypeSystem);
            Assert.NotEmpty(module.Messages);
        }

        /// <summary>A chart of the patient index (a record a user would have made), region and hospital 1.</summary>
        private static long Chart(string chartNumber)
        {
            using (var connection = new SqlConnection("Data Source=localhost;Initial Catalog=" + Database))
            using (var insert = new SqlCommand($"delete from cpi_record where chartnumber = '{chartNumber}'; insert into cpi_record (recordid, chartnumber, regionid, hospitalid) " +
                $"select coalesce(max(recordid), 0) + 1, '{chartNumber}', 1, 1 from cpi_record", connection))
            using (var select = new SqlCommand($"select recordid from cpi_record where chartnumber = '{chartNumber}'", connection))
            {
                connection.Open();
                insert.ExecuteNonQuery();
                return Convert.ToInt64(select.ExecuteScalar());
            }
        }
    }
}
