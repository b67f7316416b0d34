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

        public void Dispose() => Answering.Stop();
    }
}
