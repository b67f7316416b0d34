using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.ModuleManagement;
using LORLANIX.Utility;
using LORLANIX.WinRecs;
using Microsoft.Data.SqlClient;
using Xceed.SmartUI;
using Xunit;

namespace WinRecs.Tests
{
    /// <summary>
    /// The values the record functions compute, as a user gets them: a chart picked by Actions > New (the find), dates typed
    /// into the record grid, Actions > Save (from just behind the licence check, as RecordCommandsTests does); read back from
    /// the tables. SDS and DAD: chart number, visit date, ages, age group, lengths of stay (and the fiscal year and province the
    /// record keeps); NACRS: discharge age, fixed chart number, submission fiscal year.
    /// </summary>
    public class RecordComputedValuesTests : IDisposable
    {
        private static readonly string Database = Environment.GetEnvironmentVariable("WINRECS_TEST_DB") ?? "winrecs";

        [Fact]
        public void ActionsMenu_SdsRecordsSaved_StoreTheirChartVisitDateAgesAndLengthOfStay()
        {
            fWinRecs window = SignedInWindow(out ICoreController controller);
            NewChart(window, controller, "A41SDS1");
            NewChart(window, controller, "A41SDS2");
            IModule sds = OpenFromModulesMenu(window, controller, eModuleID.CurrentSDS);

            long first = NewRecord(window, controller, sds, "A41SDS1", Complete(CompleteSds, FieldKeysSDS.BirthDate, "1980/06/15",
                FieldKeysSDS.AdmissionDate, "2026/03/30", FieldKeysSDS.AdmissionTime, "0800", FieldKeysSDS.DischargeDate, "2026/03/30", FieldKeysSDS.DischargeTime, "1045"));
            Assert.Equal(2025, sds.ModuleElement.RecordElement.FiscalYear);
            Assert.Equal("ON", sds.ModuleElement.RecordElement[eRecordSettingKey.Ministry]);
            long second = NewRecord(window, controller, sds, "A41SDS2", Complete(CompleteSds, FieldKeysSDS.BirthDate, "2025/12/20",
                FieldKeysSDS.AdmissionDate, "2026/04/01", FieldKeysSDS.AdmissionTime, "2200", FieldKeysSDS.DischargeDate, "2026/04/02", FieldKeysSDS.DischargeTime, "0710"));
            Assert.Equal(2026, sds.ModuleElement.RecordElement.FiscalYear);

            Assert.Equal("A41SDS1 2026/03/30 10:45 7003 45 1073 45 1073 2 1 3 165 00:02:45", Row(first, "sds"));
            Assert.Equal("A41SDS2 2026/04/02 07:10 7003 3 1072 3 1072 1 1 9 550 00:09:10", Row(second, "sds"));
            window.Dispose();
        }

        [Fact]
        public void ActionsMenu_SdsRecordWithNoWeight_IsSavedForAnAdult_AndRefusedForANewbornUntilWeighed()
        {
            fWinRecs window = SignedInWindow(out ICoreController controller);
            NewChart(window, controller, "A53SDS1");
            NewChart(window, controller, "A53SDS2");
            IModule sds = OpenFromModulesMenu(window, controller, eModuleID.CurrentSDS);
            string[] stay = { FieldKeysSDS.AdmissionDate, "2026/03/30", FieldKeysSDS.AdmissionTime, "0800", FieldKeysSDS.DischargeDate, "2026/03/30", FieldKeysSDS.DischargeTime, "1045" };

            long adult = NewRecord(window, controller, sds, "A53SDS1", Complete(CompleteSds, stay.Concat(new[] { FieldKeysSDS.BirthDate, "1950/05/05" }).ToArray()));
            Assert.Equal("75 ", Scalar($"select admissionagenumber || ' ' || coalesce(weightkilo, '') from sds_abstract where recordid = {adult}"));

            // A newborn (born the day of the visit) is weighed: refused with no weight (03 29 52), kept once it is typed.
            Shown.Clear();
            WithFind(controller, "A53SDS2", window.mnuActionsNew, PickTheChart);
            foreach (string[] typed in new[] { CompleteSds, stay, new[] { FieldKeysSDS.BirthDate, "2026/03/30" } })
            {
                for (int i = 0; i < typed.Length; i += 2) { Type(sds, typed[i], typed[i + 1]); }
            }
            window.mnuActionsSave.PerformClick();
            Assert.NotEmpty(Shown);
            Assert.Contains(sds.Messages, m => m.MessageKey == "03 29 52" && m.MessageType == eMessageType.Error);
            Type(sds, FieldKeysSDS.WeightKilo, "3.5");
            Shown.Clear();
            window.mnuActionsSave.PerformClick();
            Assert.Empty(Shown);
            Assert.Equal("0 3.500", Scalar($"select admissionagenumber || ' ' || weightkilo from sds_abstract where recordid = {sds.ModuleDataAccess.RecordKey}"));
            window.Dispose();
        }

        [Fact]
        public void ActionsMenu_DadAbstractsSaved_StoreTheirFixedChartAgesAgeGroupAndLengthOfStay()
        {
            fWinRecs window = SignedInWindow(out ICoreController controller);
            NewChart(window, controller, "A41DAD1");
            NewChart(window, controller, "A41DAD2");
            IModule dad = OpenFromModulesMenu(window, controller, eModuleID.CurrentDAD);

            long first = NewRecord(window, controller, dad, "A41DAD1", Complete(CompleteDad, FieldKeysDAD.BirthDate, "1950/02/10",
                FieldKeysDAD.AdmissionDate, "2026/02/01", FieldKeysDAD.AdmissionTime, "0900", FieldKeysDAD.DischargeDate, "2026/02/12", FieldKeysDAD.DischargeTime, "0920"));
            Assert.Equal(2025, dad.ModuleElement.RecordElement.FiscalYear);
            long second = NewRecord(window, controller, dad, "A41DAD2", Complete(CompleteDad, FieldKeysDAD.BirthDate, "2026/04/20",
                FieldKeysDAD.AdmissionDate, "2026/04/20", FieldKeysDAD.AdmissionTime, "0300", FieldKeysDAD.DischargeDate, "2026/05/01", FieldKeysDAD.DischargeTime, "0400", FieldKeysDAD.WeightKilo, "3.5"));
            Assert.Equal(2026, dad.ModuleElement.RecordElement.FiscalYear);

            Assert.Equal("A41DAD1 2026/02/12 09:20 7001 75 1073 76 1073 3 11 264 15860 11:00:20", Row(first, "dad"));
            Assert.Equal("A41DAD2 2026/05/01 04:00 7001 0 1071 11 1071 1 11 265 15900 11:01:00", Row(second, "dad"));
            Assert.Equal("A000000411", Scalar($"select fixchartnumber from dad_abstract where recordid = {first}"));
            window.Dispose();
        }

        [Fact]
        public void ActionsMenu_NacrsVisitSaved_StoresItsDischargeAgeFixedChartAndSubmissionFiscalYear()
        {
            fWinRecs window = SignedInWindow(out ICoreController controller);
            NewChart(window, controller, "A41NACRS");
            IModule nacrs = OpenFromModulesMenu(window, controller, eModuleID.CurrentNACRS3);

            long visit = NewRecord(window, controller, nacrs, "A41NACRS", Complete(CompleteNacrs, FieldKeysNACRS.BirthDate, "2024/03/01",
                FieldKeysNACRS.RegistrationDate, "2026/03/02", FieldKeysNACRS.RegistrationTime, "1000", FieldKeysNACRS.DispositionDate, "2026/03/02", FieldKeysNACRS.DispositionTime, "1200"));

            Assert.Equal("4123 2 A000000041 2025", Scalar("select dischargeagecode || ' ' || dischargeagenumber || ' ' || fixchartnumber || ' ' || submissionfiscalyear " +
                $"from nacrs_abstract where recordid = {visit}"));
            window.Dispose();
        }

        /// <summary>Actions > New for the chart (picked in the find), the values typed into the record grid, Actions > Save (a
        /// NACRS visit asks whether it is complete: Yes); the record's key.</summary>
        private static long NewRecord(fWinRecs window, ICoreController controller, IModule module, string chartNumber, params string[] typed)
        {
            Shown.Clear();
            WithFind(controller, chartNumber, window.mnuActionsNew, PickTheChart);
            for (int i = 0; i < typed.Length; i += 2) { Type(module, typed[i], typed[i + 1]); }
            window.mnuActionsSave.PerformClick();
            Assert.True(Shown.All(s => s == "Is this abstract complete?"), string.Join(";", Shown) + " " + string.Join(";", module.Messages.Where(m => m.MessageType == eMessageType.Error)
                .Select(m => m.MessageKey + " " + string.Join(",", m.MessageFields.Select(f => f.FieldKey + "=" + f.FieldValue)))));
            return module.ModuleDataAccess.RecordKey;
        }

        private static string[] Complete(string[] rest, params string[] dates) => rest.Concat(dates).ToArray();

        /// <summary>What a coder types on each record besides its dates for the edits the save runs: an Ontario patient, the
        /// most responsible provider and diagnosis (the shipped code rows, db/seed/53_submission.sql), the coder.</summary>
        private static readonly string[] CompleteDad = {
            FieldKeysDAD.Gender, "F", FieldKeysDAD.HCNProvince, "ON", FieldKeysDAD.HealthCareNumber, "1234567897", FieldKeysDAD.PostalCode, "K1A0B1",
            FieldKeysDAD.ResponsibleForPayment, "01", FieldKeysDAD.AdmitCategory, "U", FieldKeysDAD.EntryCode, "E", FieldKeysDAD.AdmitAmbulance, "N",
            FieldKeysDAD.ProviderType, "M", FieldKeysDAD.ProviderNumber, "12345", FieldKeysDAD.ProviderService, "10", FieldKeysDAD.DiagnosisCode, "J189", FieldKeysDAD.DiagnosisType, "M",
            FieldKeysDAD.CoderNumber, "001" };
        internal static readonly string[] CompleteSds = {
            FieldKeysSDS.Gender, "F", FieldKeysSDS.HCNProvince, "ON", FieldKeysSDS.HealthCareNumber, "1234567897", FieldKeysSDS.PostalCode, "K1A0B1",
            FieldKeysSDS.ResponsibleForPayment, "01", FieldKeysSDS.AdmitCategory, "U", FieldKeysSDS.EntryCode, "E", FieldKeysSDS.AdmitAmbulance, "N",
            FieldKeysSDS.ProviderType, "M", FieldKeysSDS.ProviderNumber, "12345", FieldKeysSDS.ProviderService, "10", FieldKeysSDS.DiagnosisCode, "J189", FieldKeysSDS.DiagnosisType, "M",
            FieldKeysSDS.InterventionCode, "1VG53LA", FieldKeysSDS.CoderNumber, "001" };
        internal static readonly string[] CompleteNacrs = {
            FieldKeysNACRS.Gender, "F", FieldKeysNACRS.HCNProvince, "ON", FieldKeysNACRS.HealthCareNumber, "1234567897", FieldKeysNACRS.PostalCode, "K1A0B1",
            FieldKeysNACRS.ResponsibilityPayment, "01", FieldKeysNACRS.ResidenceCode, "3501", FieldKeysNACRS.ReportingFacility, "51003", FieldKeysNACRS.AmbulatoryRegistrationNumber, "R41001", FieldKeysNACRS.AdmitAmbulance, "N",
            FieldKeysNACRS.VisitMIS, "71310", FieldKeysNACRS.VisitContactMode, "1", FieldKeysNACRS.VisitDisposition, "01",
            FieldKeysNACRS.ProviderType, "M", FieldKeysNACRS.ProviderNumber, "12345", FieldKeysNACRS.ProviderService, "10", FieldKeysNACRS.CoderNumber, "001" };

        /// <summary>The saved record's chart number, visit date and time, module link, admission and discharge ages, age group,
        /// lengths of stay (days, hours, minutes, total), as the tables hold them.</summary>
        private static string Row(long recordKey, string module) => Scalar(
            "select r.chartnumber || ' ' || to_char(v.visitdate, 'YYYY/MM/DD') || ' ' || v.visittime || ' ' || a.modulelink || ' ' || a.admissionagenumber || ' ' || " +
            "a.admissionagecode || ' ' || a.dischargeagenumber || ' ' || a.dischargeagecode || ' ' || a.agegroup || ' ' || a.losdays || ' ' || a.loshours || ' ' || " +
            $"a.losminutes || ' ' || a.lostotal from vh_record r join vh_visit v on v.recordid = r.recordid join {module}_abstract a on a.recordid = r.recordid where r.recordid = {recordKey}");

        private static long NewChart(fWinRecs window, ICoreController controller, string chartNumber)
        {
            Sql($"update cpi_record set chartnumber = null where chartnumber = '{chartNumber}'");
            IModule patientIndex = OpenFromModulesMenu(window, controller, eModuleID.CentralPatientIndex);
            window.mnuActionsNew.PerformClick();
            Type(patientIndex, FieldKeysCPI.ChartNumber, chartNumber);
            window.mnuActionsSave.PerformClick();
            return long.Parse(Scalar($"select recordid from cpi_record where chartnumber = '{chartNumber}'"));
        }

        private static fWinRecs SignedInWindow(out ICoreController coreController)
        {
            var controller = new cCoreController();
            controller.Initialize(true, eLogInType.WinRecs, false, eDataSource.MSSQL, "localhost", Database, 2L);
            coreController = controller;
            BehindTheLicence.Grant(controller.CoreControlDetail);
            fWinRecs window = new fWinRecs(eLaunchCode.NORMAL, controller);
            window.Show();
            Answering.Start();
            return window;
        }

        private static IModule OpenFromModulesMenu(fWinRecs window, ICoreController controller, eModuleID moduleID)
        {
            SmartItem item = AllItems(window.mnuModules.Items).First(i => moduleID.Equals(i.Tag));
            SystemException error = Assert.Throws<SystemException>(() => item.PerformClick());
            Assert.IsType<LicenseException>(error.InnerException);
            IModule module = controller.GetModule(eModuleOwner.Module, moduleID);
            typeof(cDockWindowManager).GetProperty("ActiveModule").SetValue(cDockWindowManager.GetInstance(), module);
            return module;
        }

        private static void Type(IModule module, string fieldKey, string text)
        {
            module.GetFieldElement(fieldKey)[eFieldValueKey.Input] = text;
        }

        private static void WithFind(ICoreController controller, string chartNumber, SmartItem command, Action<fFind> whileOpen)
        {
            var settings = controller.CoreControlDetail.User.UserSettings;
            string key = eModuleID.CentralPatientIndex + "findCriteriaInput1";
            settings["FK" + key] = FieldKeysCPI.ChartNumber;
            settings["Exact" + key] = "True";
            settings["Show" + key] = "True";
            settings["Val" + key] = chartNumber;
            WhileFindOpen = whileOpen;
            Failure = null;
            command.PerformClick();
            Assert.Null(WhileFindOpen);
            if (Failure != null) { throw new Exception("while the find was open", Failure); }
        }

        private static void PickTheChart(fFind find)
        {
            var searcher = (cRecordSearcher)typeof(fFind).GetMethod("SetUpRecordSearch", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(find, null);
            DataRow row = searcher.Query().Tables[0].Select().Single();
            var result = new cSearchResult(Convert.ToInt64(row[0]), cCommonMethods.ParseEnum<eModuleID>(Convert.ToString(row[1]), eModuleID.None),
                cCommonMethods.ParseLong(Convert.ToString(row[2])), cCommonMethods.ParseLong(Convert.ToString(row[3])));
            typeof(fFind).GetProperty("SearchResult").SetValue(find, result);
            find.Close();
        }

        private static readonly List<string> Shown = new List<string>();
        private static Action<fFind> WhileFindOpen;
        private static Exception Failure;
        private static readonly System.Windows.Forms.Timer Answering = new System.Windows.Forms.Timer { Interval = 50 };

        public void Dispose() => Answering.Stop();

        static RecordComputedValuesTests()
        {
            Answering.Tick += (s, e) =>
            {
                foreach (fMessageBoxScreen box in Application.OpenForms.OfType<fMessageBoxScreen>().Where(f => f.Visible).ToList())
                {
                    Shown.Add(Controls(box).OfType<Label>().First().Text);
                    Controls(box).OfType<Button>().First(b => b.Text.Replace("&", "") == "OK" || b.Text.Replace("&", "") == "Yes").PerformClick();
                }
                fFind find = Application.OpenForms.OfType<fFind>().FirstOrDefault(f => f.Visible);
                if (find == null || WhileFindOpen == null) { return; }
                if (typeof(fFind).GetProperty("Module", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(find) == null)
                {
                    Private<SmartControl>(Private<ModuleList>(find, "findModuleList1"), "smartTreeView1").SelectedItem?.PerformClick();
                    return;
                }
                Action<fFind> whileOpen = WhileFindOpen;
                WhileFindOpen = null;
                try { whileOpen(find); } catch (Exception ex) { Failure = ex; }
                if (!find.IsDisposed && find.Visible) { find.Close(); }
            };
        }

        private static IEnumerable<SmartItem> AllItems(IEnumerable items)
        {
            foreach (SmartItem item in items)
            {
                yield return item;
                foreach (SmartItem child in AllItems(item.Items)) { yield return child; }
            }
        }

        private static IEnumerable<Control> Controls(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));

        private static T Private<T>(object owner, string name) => (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);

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
