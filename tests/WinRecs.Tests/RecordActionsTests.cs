using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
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
    /// The record actions a module window runs (cRecordNew, cRecordSave, cRecordEdit, cRecordCancel, ...) on the patient index
    /// module of the signed-in user (WINRECS, user 2), from behind the licence check: the controller the main window gets
    /// (new fWinRecs(launch code, core controller) as cDynamicLoad.Run builds it), with the module operations a granting licence
    /// hands on. Message boxes are answered by the button named in the test.
    /// </summary>
    public class RecordActionsTests : IDisposable
    {
        private static readonly string Database = Environment.GetEnvironmentVariable("WINRECS_TEST_DB") ?? "winrecs";

        [Fact]
        public void NewRecord_FilledAndSaved_AsTheModuleWindowRunsIt_IsReadBack()
        {
            IModule module = SignedInModule(out ICoreController coreController);
            Sql("delete from cpi_record where chartnumber = 'A31NEW'");

            Assert.True(cRecordNew.Execute(coreController, module, false));
            module.GetFieldElement(FieldKeysCPI.ChartNumber)[eFieldValueKey.Input] = "A31NEW";
            Assert.True(cRecordSave.Execute(module));

            long recordKey = long.Parse(Scalar("select recordid from cpi_record where chartnumber = 'A31NEW'"));
            Assert.True(cRecordFill.Execute(coreController, module, recordKey));
            Assert.Equal("A31NEW", module.GetFieldElement(FieldKeysCPI.ChartNumber).SystemValue);
            Assert.Empty(Shown);
        }

        [Fact]
        public void Edit_OfARecordLockedByAnotherUser_IsRefusedWithTheLockMessage()
        {
            IModule module = SignedInModule(out _);
            Sql("delete from lock_record where recordid = 93101; delete from cpi_record where recordid = 93101; " +
                "insert into cpi_record (recordid, chartnumber, regionid, hospitalid) values (93101, 'A31LOCK', 1, 1); " +
                "insert into lock_record values (6, 1, 93101, 3)");
            Assert.True(cRecordFillSystem.Execute(module, 93101));

            Assert.False(cRecordEdit.Execute(module, eShowMessageStatus.Yes));

            Assert.Equal(new[] { "This record has been locked out by another User, you will not be able save it" }, Shown);
            Assert.Equal(eRecordState.Read, module.ModuleElement.RecordElement.RecordState);
            Sql("delete from lock_record where recordid = 93101");
        }

        [Fact]
        public void Fill_OfARecordOpenInAnotherModuleWindow_IsRefused()
        {
            IModule first = SignedInModule(out ICoreController coreController);
            Sql("delete from cpi_record where recordid = 93103; insert into cpi_record (recordid, chartnumber, regionid, hospitalid) values (93103, 'A31OPEN', 1, 1)");
            Assert.True(cRecordFill.Execute(coreController, first, 93103));

            IModule second = coreController.GetModule(eModuleOwner.Module, eModuleID.CentralPatientIndex);
            Assert.False(cRecordFill.Execute(coreController, second, 93103));

            Assert.Equal(new[] { "This record is already loaded." }, Shown);
            Assert.Equal(eRecordState.Idle, second.ModuleElement.RecordElement.RecordState);
        }

        [Theory]
        [InlineData("No", "A31EDIT")]
        [InlineData("Yes", "A31CANCEL")]
        public void Cancel_WithUnsavedChanges_UndoesThemOnlyWhenTheUserConfirms(string answer, string chartAfter)
        {
            IModule module = SignedInModule(out ICoreController coreController);
            Sql("delete from cpi_record where recordid = 93102; insert into cpi_record (recordid, chartnumber, regionid, hospitalid) values (93102, 'A31CANCEL', 1, 1)");
            Assert.True(cRecordFill.Execute(coreController, module, 93102));
            Assert.True(cRecordEdit.Execute(module, eShowMessageStatus.Yes));
            module.GetFieldElement(FieldKeysCPI.ChartNumber)[eFieldValueKey.Input] = "A31EDIT";

            Answer = answer;
            cRecordCancel.Execute(module);

            Assert.Equal(new[] { "This will undo all changes made after the last record save. Are you sure you would like to proceed?" }, Shown);
            Assert.Equal(chartAfter, module.GetFieldElement(FieldKeysCPI.ChartNumber).SystemValue);
        }

        private static IModule SignedInModule(out ICoreController coreController)
        {
            var controller = new cCoreController();
            controller.Initialize(true, eLogInType.WinRecs, false, eDataSource.MSSQL, "localhost", Database, 2L);
            coreController = controller;
            BehindTheLicence.Grant(controller.CoreControlDetail);
            new fWinRecs(eLaunchCode.NORMAL, controller).Show();
            Answer = "OK";
            Shown.Clear();
            Answering.Start();
            return controller.GetModule(eModuleOwner.Module, eModuleID.CentralPatientIndex);
        }

        /// <summary>Each message box an action shows is answered with the button named Answer (default OK); Shown collects their texts.</summary>
        private static string Answer = "OK";
        private static readonly List<string> Shown = new List<string>();
        private static readonly System.Windows.Forms.Timer Answering = new System.Windows.Forms.Timer { Interval = 50 };

        /// <summary>Boxes of other test classes are theirs to answer.</summary>
        public void Dispose() => Answering.Stop();

        static RecordActionsTests()
        {
            Answering.Tick += (s, e) =>
            {
                foreach (fMessageBoxScreen box in Application.OpenForms.OfType<fMessageBoxScreen>().Where(f => f.Visible).ToList())
                {
                    Shown.Add(Controls(box).OfType<Label>().First().Text);
                    Controls(box).OfType<Button>().First(b => b.Text.Replace("&", "") == Answer).PerformClick();
                }
            };
        }

        private static IEnumerable<Control> Controls(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));

        private static void Sql(string sql)
        {
            using (var connection = new SqlConnection("Data Source=localhost;Initial Catalog=" + Database))
            using (var command = new SqlCommand(sql, connection)) { connection.Open(); command.ExecuteNonQuery(); }
        }

        private static string Scalar(string sql)
        {
            using (var connection = new SqlConnection("Data Source=localhost;Initial Catalog=" + Database))
            using (var command = new SqlCommand(sql, connection)) { connection.Open(); return Convert.ToString(command.ExecuteScalar()); }
        }
    }
}
