using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.ModuleManagement;
using LORLANIX.Utility;
using LORLANIX.WinRecs;
using LORLANIX.WinRecs.EditEngineControls;
using Microsoft.Data.SqlClient;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.TreeView;
using Xunit;
using MenuItem = Xceed.SmartUI.Controls.MenuBar.MenuItem;

namespace WinRecs.Tests
{
    /// <summary>
    /// Tools > Batch Grouper (cLoadToolsWorkType, cBatchGrouperElements) for the signed-in user (WINRECS, user 2) whose profile
    /// gives him the batch grouper: DAD abstracts entered with Actions > New / Save are grouped for their period on the shipped
    /// methodology rows (CMG 2024); the results are stored and the run's end is shown. An
    /// abstract opened again from the Modules menu (Actions > Find) shows its stored results in View > Grouper.
    /// Behind the licence: the hospital licence grants no grouper, so the grouper permissions are granted on the signed-in
    /// profile as a licence granting them reports them; the user's grouper system (ThreeM_System 5) is his profile's, as GrouperWindowTests
    /// sets it. Every message window is answered OK and its text noted.
    /// </summary>
    public class BatchGrouperTests : IDisposable
    {
        private static readonly string Database = Environment.GetEnvironmentVariable("WINRECS_TEST_DB") ?? "winrecs";

        private static string Sql(string sql, bool scalar = false)
        {
            using (SqlConnection connection = new SqlConnection("Data Source=localhost;Initial Catalog=" + Database))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                connection.Open();
                if (scalar) { return Convert.ToString(command.ExecuteScalar()); }
                command.ExecuteNonQuery();
                return null;
            }
        }

        /// <summary>The licence's permissions with the batch grouper and the CMG and CACS groupers granted.</summary>
        private class GroupersGranted : IProfileCDKey
        {
            public long HospitalLink => 1;
            public eCDKeyPermission this[eModuleID key] => eCDKeyPermission.NONE;
            public eCDKeyPermission SubmitIAR => eCDKeyPermission.NONE;
            public eCDKeyPermission BatchInterface => eCDKeyPermission.NONE;
            public eCDKeyPermission ProviderInterface => eCDKeyPermission.NONE;
            public eCDKeyPermission BatchGrouper => eCDKeyPermission.FULL;
            public eCDKeyPermission EditEngine => eCDKeyPermission.NONE;
            public eCDKeyPermission CodeFinder3M => eCDKeyPermission.NONE;
            public eCDKeyPermission CMG_Grouper => eCDKeyPermission.FULL;
            public eCDKeyPermission DPG_Grouper => eCDKeyPermission.NONE;
            public eCDKeyPermission CACS_Grouper => eCDKeyPermission.FULL;
            public eCDKeyPermission VALREFEN_Grouper => eCDKeyPermission.NONE;
            public eCDKeyPermission MHRS_Grouper => eCDKeyPermission.NONE;
            public eCDKeyPermission MDS_Grouper => eCDKeyPermission.NONE;
            public eCDKeyPermission HIG_Grouper => eCDKeyPermission.NONE;
            public eCDKeyPermission CACSON_Grouper => eCDKeyPermission.NONE;
            public eCDKeyPermission CheckEditEngine(long hospitalLink) => eCDKeyPermission.NONE;
        }

        private readonly List<string> shown = new List<string>();
        private readonly System.Windows.Forms.Timer answering = new System.Windows.Forms.Timer { Interval = 50 };
        private fWinRecs window;
        private ICoreController controller;
        private const long Chart = 937001;
        /// <summary>What the next find hands back: New asks for the patient's chart, Find for the record.</summary>
        private Func<fFind, cSearchResult> pick;
        private Exception findFailure;

        public BatchGrouperTests()
        {
            // The user's grouper system (his profile's; Access Batch Grouper: Y ships) and the site's inpatient institution (9371, code 4371), as maintenance saves them.
            Sql("delete from user_elements where recordid = 2 and keycode = 'ThreeM_System'; insert into user_elements values (2, 'ThreeM_System', '5'); " +
                "delete from inst_lookup where recordid = 9371; insert into inst_lookup (recordid, regionid, hospitalid, filterlink, usercode, validatecode, userdescription, validatedescription, validfrom, validto) " +
                "values (9371, 0, 0, '10000', '4371', '4371', 'General Hospital', 'General Hospital', '2000-01-01', '2099-12-31'); " +
                "delete from cpi_record where recordid = " + Chart + "; insert into cpi_record (recordid, chartnumber, userdescription, ismerge) values (" + Chart + ", 'G937001', 'PATIENT, ANN', 0);");
            answering.Tick += (s, e) =>
            {
                foreach (fMessageBoxScreen box in Application.OpenForms.OfType<fMessageBoxScreen>().Where(f => f.Visible).ToList())
                {
                    shown.Add(All(box).OfType<Label>().First().Text);
                    All(box).OfType<Button>().First(b => b.Text.Replace("&", "") == "OK" || b.Text.Replace("&", "") == "Yes").PerformClick();
                }
                // The find (New asks for the patient's chart, Find for the record): the row is picked as the results list hands it back.
                // A find not held to one module only selects the active module's node, which the user clicks to set its criteria up.
                fFind find = Application.OpenForms.OfType<fFind>().FirstOrDefault(f => f.Visible);
                if (find != null && typeof(fFind).GetProperty("Module", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(find) == null)
                {
                    object moduleList = typeof(fFind).GetField("findModuleList1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(find);
                    ((SmartControl)moduleList.GetType().GetField("smartTreeView1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(moduleList)).SelectedItem?.PerformClick();
                }
                else if (find != null)
                {
                    try { typeof(fFind).GetProperty("SearchResult").SetValue(find, pick(find)); }
                    catch (Exception ex) { findFailure = ex; }
                    find.Close();
                }
            };
            answering.Start();
            SignIn();
        }

        /// <summary>The main window of a signed-in session, behind the licence check.</summary>
        private void SignIn()
        {
            pick = find => new cSearchResult(Chart, eModuleID.CentralPatientIndex, 0, 0);
            var coreController = new cCoreController();
            coreController.Initialize(true, eLogInType.WinRecs, false, eDataSource.MSSQL, "localhost", Database, 2L);
            controller = coreController;
            BehindTheLicence.Grant(coreController.CoreControlDetail);
            IProfile profile = coreController.CoreControlDetail.Profile;
            profile.GetType().GetProperty(nameof(IProfile.ProfileCDKey)).SetValue(profile, new GroupersGranted());
            window = new fWinRecs(eLaunchCode.NORMAL, coreController);
            window.Show();
        }

        public void Dispose()
        {
            answering.Stop();
            window.Dispose();
            Sql("delete from user_elements where recordid = 2 and keycode = 'ThreeM_System'; delete from inst_lookup where recordid = 9371; delete from cpi_record where recordid = " + Chart + ";");
        }

        private static IEnumerable<Control> All(Control control) => control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        private static IEnumerable<SmartItem> Items(IEnumerable items)
        {
            foreach (SmartItem item in items)
            {
                yield return item;
                foreach (SmartItem child in Items(item.Items)) { yield return child; }
            }
        }

        /// <summary>Modules > (module): stops at the record grid's licence key; the module taken from the controller as
        /// cModuleCreate takes it (the user's own, owner Module) goes on with the steps cDockWindowManager.AddModuleToolWindow takes after the grid
        /// (the module's sub tool windows, as in MessageListTests) and becomes the dock manager's active module.</summary>
        private IModule OpenFromModulesMenu(eModuleID moduleID)
        {
            SmartItem item = Items(window.mnuModules.Items).First(i => moduleID.Equals(i.Tag));
            SystemException error = Assert.Throws<SystemException>(() => item.PerformClick());
            Assert.IsType<LicenseException>(error.InnerException);
            IModule module = controller.GetModule(eModuleOwner.Module, moduleID);
            cDockWindowManager manager = cDockWindowManager.GetInstance();
            foreach (string step in StepsAfterTheGrid)
            {
                typeof(cDockWindowManager).GetMethod(step, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(manager, new object[] { module });
            }
            typeof(cDockWindowManager).GetProperty("ActiveModule").SetValue(manager, module);
            typeof(cDockWindowManager).GetMethod("SelectToolWindows", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(manager, new object[] { module });
            return module;
        }

        private static readonly string[] StepsAfterTheGrid =
        {
            "CreateMessageSubToolWindow", "CreateRecordInfoSubToolWindow", "CreateChartListSubToolWindow", "CreateVisitHistorySubToolWindow",
            "CreateAssessmentLinkSubToolWindow", "CreateRequestHistorySubToolWindow", "CreateDeficiencyHistorySubToolWindow",
            "CreateDeficiencyCompleteSubToolWindow", "CreateDeficiencyListSubToolWindow", "CreateGrouperSubToolWindow",
            "CreateZENVAFENRegisterSubToolWindow", "CreateFieldAuditSubToolWindow", "CreateChartActivitySubToolWindow",
            "CreateChartVolumeSubToolWindow", "CreateRecordHistorySubToolWindow", "CreateInterchangeHistorySubToolWindow",
            "CreateFileCreateHistorySubToolWindow", "CreateFieldDefinitionSubToolWindow", "ShowModuleToolWindow", "OnModuleCreated",
        };

        /// <summary>Actions > New for the patient's chart, a complete abstract of a pneumonia stay of June 2024 (admitted on the 1st,
        /// discharged home on the 6th) typed in, Actions > Save; the abstract's record key.</summary>
        private long NewAbstract(IModule dad, string birthDate)
        {
            window.mnuActionsNew.PerformClick();
            foreach (var (field, text) in new[] {
                (FieldKeysDAD.InstitutionNumber, "4371"), (FieldKeysDAD.Gender, "F"), (FieldKeysDAD.HCNProvince, "ON"),
                (FieldKeysDAD.HealthCareNumber, "1234567897"), (FieldKeysDAD.PostalCode, "K1A0B1"), (FieldKeysDAD.ResponsibleForPayment, "01"),
                (FieldKeysDAD.BirthDate, birthDate), (FieldKeysDAD.RegisterNumber, "123456"), (FieldKeysDAD.AdmissionDate, "2024/06/01"),
                (FieldKeysDAD.AdmissionTime, "0800"), (FieldKeysDAD.DischargeDate, "2024/06/06"), (FieldKeysDAD.DischargeTime, "1200"),
                (FieldKeysDAD.AdmitCategory, "U"), (FieldKeysDAD.EntryCode, "E"), (FieldKeysDAD.AdmitAmbulance, "N"), (FieldKeysDAD.DischargeDisposition, "04"),
                (FieldKeysDAD.ProviderType, "M"), (FieldKeysDAD.ProviderNumber, "12345"), (FieldKeysDAD.ProviderService, "10"),
                (FieldKeysDAD.DiagnosisCode, "J189"), (FieldKeysDAD.DiagnosisType, "M"), (FieldKeysDAD.CoderNumber, "001") })
            {
                Type(dad, field, text);
            }
            return Save(dad);
        }

        /// <summary>Actions > Save; the record's key, once it is stored.</summary>
        private long Save(IModule module)
        {
            window.mnuActionsSave.PerformClick();
            long key = module.ModuleDataAccess.RecordKey;
            Assert.True(Sql("select count(*) from vh_record where recordid = " + key, true) == "1", "not saved: " + string.Join(" | ", shown) + " MSGS " + string.Join("; ", module.Messages.Cast<IMessage>().Select(m => m.MessageType + " " + m.MessageKey + " " + string.Join("/", m.MessageFields.Cast<IMessageField>().Select(f => f.FieldKey + "=" + f.FieldValue)))));
            return key;
        }

        /// <summary>The CMG results stored for the abstract's 2024 grouping.</summary>
        private static string StoredCmg(long abstractKey) =>
            Sql($"select cmg || ' ' || mcc || ' ' || cmg_description || ' RIW ' || cmg_riw || ' ELOS ' || cmg_elos || ' ' || cmgagecategory from dad_groupercmg where recordid = {abstractKey} and grouperyear = 2024", true);

        /// <summary>A value typed into the record grid, as the grid commits free text.</summary>
        private static void Type(IModule module, string fieldKey, string text) => module.GetFieldElement(fieldKey)[eFieldValueKey.Input] = text;

        /// <summary>Tools > Batch Grouper, the module's entry picked in its tree, institution and dates entered, then Execute.</summary>
        private void BatchGroup(eMaintenanceWorkAreaType workAreaType, string institution, string from, string to) =>
            InBatchGrouper(workAreaType, (maintenance, workArea) =>
            {
                Pick(Input(workArea, "mibInstitutionNumber"), institution);
                Input(workArea, "mibDateFrom").InputText = from;
                Input(workArea, "mibDateTo").InputText = to;
                MaintenanceToolbar toolbar = All(maintenance).OfType<MaintenanceToolbar>().Single();
                ((SmartItem)typeof(MaintenanceToolbar).GetField("tbExecute", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(toolbar)).PerformClick();
            });

        /// <summary>Tools > Batch Grouper with the module's entry picked in its tree; <paramref name="use"/> works its area, then the window closes.</summary>
        private void InBatchGrouper(eMaintenanceWorkAreaType workAreaType, Action<fMaintenance, MaintenanceWorkAreaUserControl> use)
        {
            MenuItem item = Items(window.mnuTools.Items).OfType<MenuItem>().Single(i => i.Tag is eMaintenanceWorkType && (eMaintenanceWorkType)i.Tag == eMaintenanceWorkType.BatchGrouper);
            Exception failure = null;
            bool opened = false;
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    fMaintenance maintenance = Application.OpenForms.OfType<fMaintenance>().FirstOrDefault(f => f.Visible);
                    if (maintenance == null) { return; }
                    timer.Stop();
                    opened = true;
                    try
                    {
                        Node node = Items(All(maintenance).OfType<SmartTreeView>().Single().Items).OfType<Node>().Single(n => n.Tag is eMaintenanceWorkAreaType && (eMaintenanceWorkAreaType)n.Tag == workAreaType);
                        node.PerformClick();
                        use(maintenance, All(maintenance).OfType<MaintenanceWorkAreaUserControl>().Single());
                    }
                    catch (Exception ex) { failure = ex; }
                    maintenance.Close();
                };
                timer.Start();
                item.PerformClick();
            }
            if (failure != null) { throw new Exception("while the maintenance window was open", failure); }
            Assert.True(opened);
        }

        /// <summary>The institution picked in the combo's drop-down list: its row (shown by its code) becomes the selected item.</summary>
        private static void Pick(MaintenanceInputBox box, string code)
        {
            Control combo = (Control)typeof(MaintenanceInputBox).GetField("maintenanceInputCombo1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
            var list = (Xceed.Editors.WinComboBox)combo.GetType().GetField("inputValue", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(combo);
            list.SelectedIndex = list.DropDownControl.DataRows.Cast<Xceed.Grid.DataRow>().Single(r => Convert.ToString(r.Cells["usercode"].Value) == code).Index;
        }

        private static MaintenanceInputBox Input(Control workArea, string name) =>
            (MaintenanceInputBox)workArea.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(workArea);

        [Fact]
        public void BatchGrouper_GroupsTheDadAbstractsOfTheirPeriod_AndStoresTheirRiwExpectedStayAndAgeCategory()
        {
            IModule dad = OpenFromModulesMenu(eModuleID.CurrentDAD);
            long senior = NewAbstract(dad, "1951/03/10"); // 73 at admission
            long adult = NewAbstract(dad, "1979/01/01");  // 45

            BatchGroup(eMaintenanceWorkAreaType.CtrlFileDAD, "4371", "2024/06/01", "2024/06/30");

            // Both adults of MCC 05: age category F and its RIW and expected stay (db/seed/52_grouper_methodology.sql).
            Assert.Equal("139 05 Pneumonia RIW 1.2345 ELOS 6.2 F", StoredCmg(senior));
            Assert.Equal("139 05 Pneumonia RIW 1.2345 ELOS 6.2 F", StoredCmg(adult));
            Assert.Equal(1, shown.Count(m => m.StartsWith(" - Duration:")));
        }

        [Fact]
        public void BatchGrouper_GroupsANacrsVisitOfItsPeriod_OnItsMainProblem()
        {
            // A visit of June 2024 for an acute myocardial infarction (I214, typed as the main problem), discharged home, entered
            // before the user's grouper system is set (nothing is grouped at its save).
            Sql("delete from user_elements where recordid = 2 and keycode = 'ThreeM_System'");
            window.Dispose();
            SignIn();
            IModule nacrs = OpenFromModulesMenu(eModuleID.CurrentNACRS3);
            window.mnuActionsNew.PerformClick();
            string[] typed = RecordComputedValuesTests.CompleteNacrs.Concat(new[] { FieldKeysNACRS.BirthDate, "1979/01/01", FieldKeysNACRS.RegistrationDate, "2024/06/03",
                FieldKeysNACRS.RegistrationTime, "1000", FieldKeysNACRS.DispositionDate, "2024/06/03", FieldKeysNACRS.DispositionTime, "1400", FieldKeysNACRS.ProblemCode, "I214" }).ToArray();
            for (int i = 0; i < typed.Length; i += 2) { Type(nacrs, typed[i], typed[i + 1]); }
            long visit = Save(nacrs);
            Assert.Equal("0", Sql($"select count(*) from nacrs_groupercacs where recordid = {visit}", true));
            Sql("insert into user_elements values (2, 'ThreeM_System', '5')");
            window.Dispose();
            SignIn();

            BatchGroup(eMaintenanceWorkAreaType.CtrlFileNACRS3, "51003", "2024/06/01", "2024/06/30");

            Assert.Equal("C501 05 Acute myocardial infarction ACW 0.2105 A", Sql("select cacscell || ' ' || mac || ' ' || cacsdescription || ' ACW ' || acw || ' ' || agecategory " +
                $"from nacrs_groupercacs where recordid = {visit} and grouperyear = 2024", true));
        }

        [Fact]
        public void BatchGrouper_MovesADateFromBeforeTheLockDownDate_ToTheDayAfterIt_WithOneMessage()
        {
            // The site's lock-down date (its profile's; the user's level here).
            Sql("delete from user_elements where recordid = 2 and keycode = 'LockDownDate'; insert into user_elements values (2, 'LockDownDate', '2024/06/05')");
            try
            {
                window.Dispose();
                SignIn();
                string from = null;
                InBatchGrouper(eMaintenanceWorkAreaType.CtrlFileNACRS3, (maintenance, workArea) =>
                {
                    Input(workArea, "mibDateFrom").InputText = "2024/06/01";
                    from = Input(workArea, "mibDateFrom").InputText;
                });

                Assert.Equal("2024/06/06", from);
                Assert.Equal(1, shown.Count(m => m.Contains("lock down date")));
            }
            finally
            {
                Sql("delete from user_elements where recordid = 2 and keycode = 'LockDownDate'");
            }
        }

        [Fact]
        public void GrouperWindow_ShowsTheStoredCmgResults_OfAnAbstractOpenedFromTheModulesMenu()
        {
            long abstractKey = NewAbstract(OpenFromModulesMenu(eModuleID.CurrentDAD), "1951/03/10");
            BatchGroup(eMaintenanceWorkAreaType.CtrlFileDAD, "4371", "2024/06/01", "2024/06/30");
            window.Dispose();

            SignIn();
            IModule dad = OpenFromModulesMenu(eModuleID.CurrentDAD);
            // Actions > Find: the user's last criteria for the module (the chart number, exact match); the abstract's row is picked.
            var settings = controller.CoreControlDetail.User.UserSettings;
            string key = eModuleID.CurrentDAD + "findCriteriaInput1";
            settings["FK" + key] = FieldKeysDAD.ChartNumber;
            settings["Exact" + key] = "True";
            settings["Show" + key] = "True";
            settings["Val" + key] = "G937001";
            pick = find =>
            {
                var searcher = (cRecordSearcher)typeof(fFind).GetMethod("SetUpRecordSearch", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(find, null);
                DataRow row = searcher.Query().Tables[0].Select().Single(r => Convert.ToInt64(r[0]) == abstractKey);
                return new cSearchResult(abstractKey, cCommonMethods.ParseEnum<eModuleID>(Convert.ToString(row[1]), eModuleID.None),
                    cCommonMethods.ParseLong(Convert.ToString(row[2])), cCommonMethods.ParseLong(Convert.ToString(row[3])));
            };
            window.mnuActionsFind.PerformClick();
            Assert.Null(findFailure);
            Assert.Equal(abstractKey, dad.ModuleDataAccess.RecordKey);

            ((SmartItem)typeof(fWinRecs).GetField("mnuViewGrouper", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window)).PerformClick();

            var grouperWindow = (GrouperToolWindow)typeof(cDockWindowManager).GetField("grouperToolWindow", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(cDockWindowManager.GetInstance());
            GrouperSubToolWindow subTool = grouperWindow.Controls.OfType<GrouperSubToolWindow>().Single(w => w.Module == dad);
            Dictionary<string, string> values = All(subTool).OfType<Xceed.Grid.GridControl>().SelectMany(g => g.DataRows.Cast<Xceed.Grid.DataRow>())
                .Where(r => r.Tag is IFieldElement).ToDictionary(r => ((IFieldElement)r.Tag).FieldDetail.FieldKey, r => Convert.ToString(r.Cells[1].Value));
            Assert.Equal("139", values["FK18008"]);
            Assert.Equal("1.2345", values["FK18010"]);
            Assert.Equal("6.2", values["FK18012"]);
            Assert.Equal("F", values["FK18015"]);
        }
    }
}
