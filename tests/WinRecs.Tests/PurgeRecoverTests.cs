using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.WinRecs;
using Xunit;
using static WinRecs.Tests.RecordSaveTests;

namespace WinRecs.Tests
{
    /// <summary>
    /// Tools > Purge Recover behind the licence check: two DAD abstracts entered and deleted through the main window's Actions
    /// menu are listed as deleted DAD records; one is recovered and the other purged, each with its audit rows.
    /// </summary>
    public class PurgeRecoverTests : IDisposable
    {
        [Fact]
        public void PurgeRecover_RecoversOneDeletedDadAbstractAndPurgesAnother_WithTheirAuditRows()
        {
            fWinRecs window = SignedInWindow(out ICoreController controller);
            string[] charts = { "A57PUR1", "A57PUR2" };
            foreach (string chart in charts) { NewChart(window, controller, chart); }
            IModule dad = OpenFromModulesMenu(window, controller, eModuleID.CurrentDAD);
            var keys = new List<long>();
            foreach (string chart in charts)
            {
                WithFind(controller, chart, window.mnuActionsNew, PickTheChart);
                for (int i = 0; i < CompleteDad.Length; i += 2) { Type(dad, CompleteDad[i], CompleteDad[i + 1]); }
                window.mnuActionsSave.PerformClick();
                keys.Add(dad.ModuleDataAccess.RecordKey);
                Answer = "Yes"; // delete this record?
                window.mnuActionsDelete.PerformClick();
                Answer = "OK";
            }
            Assert.Equal("1 1", Scalar($"select string_agg(isdelete::text, ' ') from vh_record where recordid in ({keys[0]}, {keys[1]})"));

            Shown.Clear();
            Answer = "Yes"; // purge the checked records?
            List<Form> opened = ToolsMenuTests.Open(ToolsMenuTests.Tool(window, eMaintenanceWorkType.PurgeRecover), form =>
            {
                if (!(form is fMaintenance)) { return; }
                ToolsMenuTests.All(form).OfType<ListBox>().Single().SelectedIndex = 1; // DAD
                ListView deleted = ToolsMenuTests.All(form).OfType<PurgeRecoverDAD>().Single().Controls.OfType<ListView>().Single();
                foreach (var (key, button) in new[] { (keys[0], "Recover"), (keys[1], "Purge") })
                {
                    deleted.Items.Cast<ListViewItem>().Single(item => (long)item.Tag == key).Checked = true;
                    ToolsMenuTests.All(form).OfType<Button>().Single(b => b.Text == button).PerformClick();
                }
                Assert.Empty(deleted.Items);
            });
            Answer = "OK";

            Assert.IsType<fMaintenance>(opened[0]);
            Assert.Equal(new[] { "The checked records will be purged, this can not be undone. Are you sure want to continue?" }, Shown);
            Assert.Equal(keys[0] + " 0", Scalar($"select string_agg(recordid || ' ' || isdelete, ',') from vh_record where recordid in ({keys[0]}, {keys[1]})"));
            Assert.Equal("0", Scalar($"select count(*) from dad_abstract where recordid = {keys[1]}"));
            Assert.Equal($"{keys[0]} 5,{keys[0]} 6,{keys[1]} 5,{keys[1]} 7", Scalar("select string_agg(recordid || ' ' || operation, ',' order by recordid, operation) " +
                $"from aud_operationaudit where recordid in ({keys[0]}, {keys[1]}) and operation in (5, 6, 7)"));
            Assert.Equal("A57PUR2 2024/10/04 2", Scalar($"select chartnumber || ' ' || to_char(visitdate, 'YYYY/MM/DD') || ' ' || purgeuserid from aud_purge where recordid = {keys[1]}"));
            window.Dispose();
        }

        /// <summary>The same for two charts (CPI), two NACRS visits and two IRRS first assessments: each purge clears every table
        /// of its module (031 cPurgeCPI, cPurgeNACRS, cPurgeIRRS) and writes its AUD_Purge row.</summary>
        [Fact]
        public void PurgeRecover_RecoversOneDeletedChartNacrsVisitAndIrrsAssessment_AndPurgesAnotherOfEach()
        {
            fWinRecs window = SignedInWindow(out ICoreController controller);
            var types = new[] { (eModuleID.CentralPatientIndex, 0, "cpi_record"), (eModuleID.CurrentNACRS3, 2, "vh_record"), (eModuleID.CurrentIRRS_01, 5, "vh_record") };
            string[] nacrs = RecordComputedValuesTests.CompleteNacrs.Concat(new[] { FieldKeysNACRS.BirthDate, "1979/01/01", FieldKeysNACRS.RegistrationDate, "2024/06/03",
                FieldKeysNACRS.RegistrationTime, "1000", FieldKeysNACRS.DispositionDate, "2024/06/03", FieldKeysNACRS.DispositionTime, "1400" }).ToArray();
            // The IRRS facility typed: its VH_Visit row, which the purge audit (031 cAuditPurgeIRRS) joins.
            string[] irrs = IrrsSaveTests.CompleteIrrs.Concat(new[] { FieldKeysIRRS_LTC.InstitutionNumber, "51008" }).ToArray();
            var keys = new List<long[]>();
            foreach (var (module, _, _) in types)
            {
                var pair = new long[2];
                for (int n = 0; n < 2; n++)
                {
                    string chart = $"A112P{keys.Count}{n}";
                    pair[n] = NewChart(window, controller, chart);
                    if (module != eModuleID.CentralPatientIndex)
                    {
                        IModule record = OpenFromModulesMenu(window, controller, module);
                        WithFind(controller, chart, window.mnuActionsNew, PickTheChart);
                        string[] typed = module == eModuleID.CurrentIRRS_01 ? irrs : nacrs;
                        for (int i = 0; i < typed.Length; i += 2) { Type(record, typed[i], typed[i + 1]); }
                        window.mnuActionsSave.PerformClick();
                        pair[n] = record.ModuleDataAccess.RecordKey;
                    }
                    Answer = "Yes"; // delete this record?
                    window.mnuActionsDelete.PerformClick();
                    Answer = "OK";
                }
                keys.Add(pair);
            }

            // Tools > Purge Recover: once its window is up, each type chosen in its list, one record recovered and the other purged.
            Answer = "Yes"; // purge the checked records?
            Exception failure = null;
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    fMaintenance form = Application.OpenForms.OfType<fMaintenance>().FirstOrDefault(f => f.Visible);
                    if (form == null) { return; }
                    timer.Stop();
                    try
                    {
                        for (int t = 0; t < types.Length; t++)
                        {
                            ToolsMenuTests.All(form).OfType<ListBox>().Single().SelectedIndex = types[t].Item2;
                            ListView deleted = ToolsMenuTests.All(form).OfType<IPurgeRecoverType>().Cast<Control>().Single().Controls.OfType<ListView>().Single();
                            foreach (var (key, button) in new[] { (keys[t][0], "Recover"), (keys[t][1], "Purge") })
                            {
                                deleted.Items.Cast<ListViewItem>().Single(item => (item.Tag as List<long>)?[1] == key || item.Tag as long? == key).Checked = true;
                                ToolsMenuTests.All(form).OfType<Button>().Single(b => b.Text == button).PerformClick();
                            }
                            Assert.Empty(deleted.Items);
                        }
                    }
                    catch (Exception ex) { failure = ex; }
                    form.Close();
                };
                timer.Start();
                ToolsMenuTests.Tool(window, eMaintenanceWorkType.PurgeRecover).PerformClick();
            }
            Answer = "OK";

            Assert.Null(failure);
            for (int t = 0; t < types.Length; t++)
            {
                Assert.Equal(keys[t][0] + " 0", Scalar($"select string_agg(recordid || ' ' || isdelete, ',') from {types[t].Item3} where recordid in ({keys[t][0]}, {keys[t][1]})"));
                Assert.Equal("1", Scalar($"select count(*) from aud_purge where recordid = {keys[t][1]} and moduletype = {(int)types[t].Item1}"));
            }
            Assert.Equal("0 0 0 0", Scalar($"select (select count(*) from cpi_demographic where recordid = {keys[0][1]}) || ' ' || (select count(*) from nacrs_abstract where recordid = {keys[1][1]}) " +
                $"|| ' ' || (select count(*) from irrs_visit where recordid = {keys[2][1]}) || ' ' || (select count(*) from vh_visit where recordid in ({keys[1][1]}, {keys[2][1]}))"));
            window.Dispose();
        }

        public void Dispose() => Answering.Stop();
    }
}
