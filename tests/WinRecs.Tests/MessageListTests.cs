using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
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
    /// The module's message list after Actions > Verify, for the signed-in user (WINRECS, user 2) behind the licence check.
    /// Modules > DAD stops at the record grid's Xceed licence key (refused by design); the test goes on from just behind that
    /// stop with the steps cDockWindowManager.AddModuleToolWindow takes after the grid (the module's sub tool windows, in its
    /// order), and the module becomes the active one as showing its window makes it (AfterActiveToolWindow). Actions > New asks
    /// for the chart in the find, answered with the chart's row as the results list hands it back.
    /// </summary>
    public class MessageListTests : IDisposable
    {
        private static readonly string Database = Environment.GetEnvironmentVariable("WINRECS_TEST_DB") ?? "winrecs";

        private static readonly string[] StepsAfterTheGrid =
        {
            "CreateMessageSubToolWindow", "CreateRecordInfoSubToolWindow", "CreateChartListSubToolWindow", "CreateVisitHistorySubToolWindow",
            "CreateAssessmentLinkSubToolWindow", "CreateRequestHistorySubToolWindow", "CreateDeficiencyHistorySubToolWindow",
            "CreateDeficiencyCompleteSubToolWindow", "CreateDeficiencyListSubToolWindow", "CreateGrouperSubToolWindow",
            "CreateZENVAFENRegisterSubToolWindow", "CreateFieldAuditSubToolWindow", "CreateChartActivitySubToolWindow",
            "CreateChartVolumeSubToolWindow", "CreateRecordHistorySubToolWindow", "CreateInterchangeHistorySubToolWindow",
            "CreateFileCreateHistorySubToolWindow", "CreateFieldDefinitionSubToolWindow", "ShowModuleToolWindow", "OnModuleCreated",
        };

        [Fact]
        public void Verify_ListsTheDadRecordsMessages_AndDropsThoseItsCorrectionClears()
        {
            Sql("delete from cpi_record where chartnumber = 'A32MSG'; insert into cpi_record (recordid, chartnumber, regionid, hospitalid) " +
                "select coalesce(max(recordid), 0) + 1, 'A32MSG', 1, 1 from cpi_record");
            var controller = new cCoreController();
            controller.Initialize(true, eLogInType.WinRecs, false, eDataSource.MSSQL, "localhost", Database, 2L);
            BehindTheLicence.Grant(controller.CoreControlDetail);
            fWinRecs window = new fWinRecs(eLaunchCode.NORMAL, controller);
            window.Show();
            var painting = new List<Exception>();
            ThreadExceptionEventHandler failed = (s, e) => painting.Add(e.Exception);
            Application.ThreadException += failed;
            try
            {
                SmartItem dadItem = AllItems(window.mnuModules.Items).First(i => eModuleID.CurrentDAD.Equals(i.Tag));
                SystemException stop = Assert.Throws<SystemException>(() => dadItem.PerformClick());
                Assert.IsType<LicenseException>(stop.InnerException);
                IModule dad = controller.GetModule(eModuleOwner.Module, eModuleID.CurrentDAD);
                cDockWindowManager manager = cDockWindowManager.GetInstance();
                foreach (string step in StepsAfterTheGrid)
                {
                    typeof(cDockWindowManager).GetMethod(step, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(manager, new object[] { dad });
                }
                typeof(cDockWindowManager).GetProperty("ActiveModule").SetValue(manager, dad);
                typeof(cDockWindowManager).GetMethod("SelectToolWindows", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(manager, new object[] { dad });

                ((SmartItem)Private(window, "mnuViewMessage")).PerformClick();
                Pump();
                var messageList = (MessageToolWindow)Private(manager, "messageToolWindow");
                Assert.True(messageList.Visible);
                Assert.Empty(painting);
                ListView rows = messageList.Controls.OfType<MessageSubToolWindow>().Single(s => s.Module == dad).Controls.OfType<ListView>().Single();

                NewVisitFor("A32MSG", window);
                dad.GetFieldElement(FieldKeysDAD.CoderNumber)[eFieldValueKey.Input] = "zz";
                window.mnuActionsVerify.PerformClick();

                // The shipped master row's text (db/seed/31_messages.sql) on the coder's row; one row per field of each message held.
                Assert.Contains(Rows(rows), r => r[2] == "01 08 05" && r[3] == dad.GetFieldElement(FieldKeysDAD.CoderNumber).FieldDetail.UserHeader);
                Assert.Equal(dad.Messages.Sum(m => m.MessageFields.Count()), rows.Items.Count);

                dad.GetFieldElement(FieldKeysDAD.CoderNumber)[eFieldValueKey.Input] = "4711";
                window.mnuActionsVerify.PerformClick();

                Assert.Equal(dad.Messages.Sum(m => m.MessageFields.Count()), rows.Items.Count);
                Assert.DoesNotContain(dad.Messages, m => m.MessageKey == "01 08 05");
                Assert.DoesNotContain(Rows(rows), r => r[2] == "01 08 05");
                Assert.Empty(painting);
            }
            finally
            {
                Application.ThreadException -= failed;
                window.Dispose();
            }
        }

        /// <summary>Actions > New: the find asks for the chart; its search is run for the chart number and its row handed back
        /// as the results list does (record, module, link, encounter).</summary>
        private void NewVisitFor(string chartNumber, fWinRecs window)
        {
            Exception failure = null;
            answering.Tick += (s, e) =>
            {
                fFind find = Application.OpenForms.OfType<fFind>().FirstOrDefault(f => f.Visible);
                if (find == null || typeof(fFind).GetProperty("Module", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(find) == null) { return; }
                try
                {
                    var searcher = (cRecordSearcher)typeof(fFind).GetMethod("SetUpRecordSearch", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(find, null);
                    DataRow row = searcher.Query().Tables[0].Select().Single();
                    typeof(fFind).GetProperty("SearchResult").SetValue(find, new cSearchResult(Convert.ToInt64(row[0]),
                        cCommonMethods.ParseEnum<eModuleID>(Convert.ToString(row[1]), eModuleID.None), cCommonMethods.ParseLong(Convert.ToString(row[2])), cCommonMethods.ParseLong(Convert.ToString(row[3]))));
                }
                catch (Exception ex) { failure = ex; }
                find.Close();
            };
            // The find opens with the user's last criteria: the chart number, exact match, the given value.
            var user = window.CoreController.CoreControlDetail.User.UserSettings;
            string key = eModuleID.CentralPatientIndex + "findCriteriaInput1";
            user["FK" + key] = FieldKeysCPI.ChartNumber;
            user["Exact" + key] = "True";
            user["Show" + key] = "True";
            user["Val" + key] = chartNumber;
            answering.Start();
            window.mnuActionsNew.PerformClick();
            answering.Stop();
            if (failure != null) { throw new Exception("while the find was open", failure); }
        }

        private readonly System.Windows.Forms.Timer answering = new System.Windows.Forms.Timer { Interval = 50 };

        public void Dispose() => answering.Dispose();

        private static IEnumerable<string[]> Rows(ListView rows) => rows.Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray());

        private static void Pump()
        {
            for (int i = 0; i < 10; i++) { Application.DoEvents(); Thread.Sleep(20); }
        }

        private static object Private(object owner, string name) => owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);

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
    }
}
