using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.ModuleManagement;
using LORLANIX.WinRecs;
using Microsoft.Data.SqlClient;
using Xceed.SmartUI;
using Xunit;

namespace WinRecs.Tests
{
    /// <summary>
    /// The module field definitions db/seed/10_fields.sql ships (no field rows of the test's own): behind the licence check, the
    /// main window's Modules menu opens every module it offers for WINRECS (user 2) up to the record grid's own Xceed key, and a
    /// DAD and a NACRS record are created, filled, saved, read back into a fresh module and deleted through the record actions,
    /// and a chart merge (017) of two charts runs to its end.
    /// </summary>
    public class ModuleFieldsTests : IDisposable
    {
        private static readonly string Database = Environment.GetEnvironmentVariable("WINRECS_TEST_DB") ?? "winrecs";

        [Fact]
        public void ModulesMenu_OpensEveryOfferedModule_UpToTheRecordGridsLicenceKey()
        {
            fWinRecs window = new fWinRecs(eLaunchCode.NORMAL, SignedIn());
            window.Show();

            List<SmartItem> modules = AllItems(window.mnuModules.Items).Where(i => i.Tag is eModuleID).ToList();
            Assert.Contains(modules, i => eModuleID.CurrentDAD.Equals(i.Tag));
            foreach (SmartItem item in modules)
            {
                Exception error = Record.Exception(() => item.PerformClick());
                if (eModuleID.ChartLocator.Equals(item.Tag))
                    Assert.True(error == null && LocatorShown, "ChartLocator: " + error);   // the locator opens as its own dialog
                else
                    Assert.True(error?.InnerException is LicenseException, item.Tag + ": " + error);
            }
        }

        [Fact]
        public void DadRecord_IsSavedReadBackIntoAFreshModuleAndDeleted()
        {
            ICoreController controller = SignedIn();
            long patient = Chart("A21DAD");
            IModule module = controller.GetModule(eModuleOwner.Module, eModuleID.CurrentDAD);

            Assert.True(cRecordNew.Execute(controller, module, false, patient));
            Input(module, FieldKeysDAD.VisitDate, "2026/11/02");
            Input(module, FieldKeysDAD.AdmissionDate, "2026/11/02");
            Input(module, FieldKeysDAD.DischargeDate, "2026/11/05");
            Input(module, FieldKeysDAD.DiagnosisCode, "J189");
            Assert.True(cRecordSave.Execute(module), string.Join(" | ", Shown));
            long record = module.ModuleDataAccess.RecordKey;
            Assert.True(cRecordClose.Execute(module));

            Assert.Equal("10000", Scalar($"select appid from vh_record where recordid = {record} and patientid = {patient}"));
            // The diagnosis is a look-up of the shipped ICD-10 codes: the record keeps the code's key.
            string diagnosis = Scalar("select recordid from icd_diagnosis10 where usercode = 'J189'");
            Assert.Equal(diagnosis, Scalar($"select diagnosiscode from dad_diagnosis where recordid = {record}"));

            IModule fresh = controller.GetModule(eModuleOwner.Module, eModuleID.CurrentDAD);
            Assert.True(cRecordFill.Execute(controller, fresh, record), string.Join(" | ", Shown));
            Assert.Equal(diagnosis, fresh.GetFieldElement(FieldKeysDAD.DiagnosisCode).SystemValue);
            Assert.Equal(patient.ToString(), fresh.GetFieldElement(FieldKeysDAD.ChartNumber).SystemValue);

            Assert.True(cRecordDelete.Execute(fresh), string.Join(" | ", Shown));
            Assert.Equal("1", Scalar($"select isdelete from vh_record where recordid = {record}"));
        }

        [Fact]
        public void NacrsRecord_IsSavedReadBackIntoAFreshModuleAndDeleted()
        {
            ICoreController controller = SignedIn();
            long patient = Chart("A21NACRS");
            IModule module = controller.GetModule(eModuleOwner.Module, eModuleID.CurrentNACRS3);

            Assert.True(cRecordNew.Execute(controller, module, false, patient));
            Input(module, FieldKeysNACRS.VisitDate, "2026/11/02");
            Input(module, FieldKeysNACRS.ProblemCode, "I214");
            Assert.True(cRecordSave.Execute(module), string.Join(" | ", Shown));
            long record = module.ModuleDataAccess.RecordKey;
            Assert.True(cRecordClose.Execute(module));

            Assert.Equal("30000", Scalar($"select appid from vh_record where recordid = {record} and patientid = {patient}"));
            // The problem code is a look-up of the shipped ICD-10 codes, as the DAD diagnosis is: the record keeps the code's key.
            string problem = Scalar("select recordid from icd_diagnosis10 where usercode = 'I214'");
            Assert.Equal(problem, Scalar($"select problemcode from nacrs_diagnosis where recordid = {record}"));

            IModule fresh = controller.GetModule(eModuleOwner.Module, eModuleID.CurrentNACRS3);
            Assert.True(cRecordFill.Execute(controller, fresh, record), string.Join(" | ", Shown));
            Assert.Equal(problem, fresh.GetFieldElement(FieldKeysNACRS.ProblemCode).SystemValue);

            Assert.True(cRecordDelete.Execute(fresh), string.Join(" | ", Shown));
            Assert.Equal("1", Scalar($"select isdelete from vh_record where recordid = {record}"));
        }

        /// <summary>Each message box the record actions show (save prompts, delete confirmation) is answered Yes, else OK.</summary>
        private static readonly List<string> Shown = new List<string>();
        private static bool LocatorShown;
        private static readonly System.Windows.Forms.Timer Answering = new System.Windows.Forms.Timer { Interval = 50 };

        static ModuleFieldsTests()
        {
            Answering.Tick += (s, e) =>
            {
                foreach (fChartLocator locator in System.Windows.Forms.Application.OpenForms.OfType<fChartLocator>().Where(f => f.Visible).ToList())
                {
                    LocatorShown = true;
                    locator.Close();
                }
                foreach (fMessageBoxScreen box in System.Windows.Forms.Application.OpenForms.OfType<fMessageBoxScreen>().Where(f => f.Visible).ToList())
                {
                    List<System.Windows.Forms.Control> controls = Controls(box).ToList();
                    Shown.Add(controls.OfType<System.Windows.Forms.Label>().First().Text);
                    List<System.Windows.Forms.Button> buttons = controls.OfType<System.Windows.Forms.Button>().ToList();
                    (buttons.FirstOrDefault(b => b.Text.Replace("&", "") == "Yes") ?? buttons.First(b => b.Text.Replace("&", "") == "OK")).PerformClick();
                }
            };
        }

        private static IEnumerable<System.Windows.Forms.Control> Controls(System.Windows.Forms.Control parent) =>
            parent.Controls.Cast<System.Windows.Forms.Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));

        public void Dispose() => Answering.Stop();

        [Fact]
        public void ChartMerge_OfTwoCharts_RunsToItsEnd()
        {
            ICoreController controller = SignedIn();
            long source = Chart("A21SRC"), target = Chart("A21TGT");
            var merge = new LORLANIX.Tools.cChartManageMerge(controller);
            merge.SetCharts(source, "A21SRC", target, "A21TGT");

            Assert.True(merge.Execute());

            Assert.Equal($"1|{target}", Scalar($"select ismerge || '|' || masterchart from cpi_record where recordid = {source}"));
            Assert.Equal("1", Scalar($"select count(*) from aud_chartmanagecpi where sourcepatientid = {source} and targetpatientid = {target}"));
        }

        private static ICoreController SignedIn()
        {
            Shown.Clear();
            Answering.Start();
            var controller = new cCoreController();
            controller.Initialize(true, eLogInType.WinRecs, false, eDataSource.MSSQL, "localhost", Database, 2L);
            BehindTheLicence.Grant(controller.CoreControlDetail);
            new fWinRecs(eLaunchCode.NORMAL, controller).Show();
            return controller;
        }

        /// <summary>A chart of the patient index (a record a user would have made), region and hospital 1.</summary>
        private static long Chart(string chartNumber)
        {
            Sql($"delete from cpi_record where chartnumber = '{chartNumber}'; insert into cpi_record (recordid, chartnumber, regionid, hospitalid) " +
                $"select coalesce(max(recordid), 0) + 1, '{chartNumber}', 1, 1 from cpi_record");
            return long.Parse(Scalar($"select recordid from cpi_record where chartnumber = '{chartNumber}'"));
        }

        private static void Input(IModule module, string fieldKey, string value) => module.GetFieldElement(fieldKey)[eFieldValueKey.Input] = value;

        private static IEnumerable<SmartItem> AllItems(IEnumerable items)
        {
            foreach (SmartItem item in items)
            {
                yield return item;
                foreach (SmartItem child in AllItems(item.Items)) { yield return child; }
            }
        }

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
