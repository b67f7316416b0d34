using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.ModuleManagement;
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
    /// Maintenance > Look Up, a module's field node (look-up layout 1: LU_LookUps and its interchange table), Options >
    /// Institution Profile on the shipped institutions and code lists, and Options > Control File, opened from the main window's
    /// menus for the signed-in user (WINRECS, user 2, the site's administrator) behind the licence check. The maintenance window is modal: each test works in it from a timer on
    /// the UI thread, then closes it. The results window of Find cannot open (its grid's licence key is refused by design), so
    /// a record is picked as its selection hands it on (the work type's FillRecord).
    /// </summary>
    public class LookUpCodesAndInstitutionTests
    {
        private static readonly string Database = Environment.GetEnvironmentVariable("WINRECS_TEST_DB") ?? "winrecs";

        internal static object Scalar(string sql)
        {
            using (SqlConnection connection = new SqlConnection("Data Source=localhost;Initial Catalog=" + Database))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        internal static fWinRecs Window()
        {
            var controller = new cCoreController();
            controller.Initialize(true, eLogInType.WinRecs, false, eDataSource.MSSQL, "localhost", Database, 2L);
            BehindTheLicence.Grant(controller.CoreControlDetail);
            fWinRecs window = new fWinRecs(eLaunchCode.NORMAL, controller);
            cCheckLogInStatus.CreateInstance(window);
            new cWinRecsScreenOptionsMenu(window);
            new cWinRecsScreenMaintenanceMenu(window);
            return window;
        }

        internal static MenuItem Item(SmartItem menu, eMaintenanceWorkType workType)
        {
            return menu.Items.OfType<MenuItem>().Single(i => i.Tag is eMaintenanceWorkType && (eMaintenanceWorkType)i.Tag == workType);
        }

        internal static IEnumerable<Control> All(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        /// <summary>
        /// Clicks the menu item; once the maintenance window is up, whileOpen works in it, then it is closed. The texts of the
        /// other windows that open meanwhile (messages) are collected, and those windows closed.
        /// </summary>
        internal static List<string> Open(MenuItem item, Action<fMaintenance> whileOpen)
        {
            Exception failure = null;
            bool opened = false;
            var shown = new List<string>();
            var before = Application.OpenForms.Cast<Form>().ToList();
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    Form other = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !(f is fMaintenance) && !before.Contains(f));
                    if (other != null)
                    {
                        shown.Add(string.Join(" ", new[] { other.Text }.Concat(All(other).Where(c => c is Label || c is TextBox).Select(c => c.Text))));
                        other.Close();
                        return;
                    }
                    fMaintenance maintenance = Application.OpenForms.OfType<fMaintenance>().FirstOrDefault(f => f.Visible);
                    if (maintenance == null || opened) { return; }
                    opened = true;
                    maintenance.BeginInvoke(new Action(() =>
                    {
                        try { whileOpen(maintenance); } catch (Exception ex) { failure = ex; }
                        Tool(maintenance, "tbCancel");
                        maintenance.Close();
                    }));
                };
                timer.Start();
                item.PerformClick();
            }
            if (failure != null) { throw new Exception("while the maintenance window was open", failure); }
            Assert.True(opened);
            return shown;
        }

        private static MaintenanceWorkType WorkType(fMaintenance maintenance)
        {
            return All(maintenance).OfType<MaintenanceWorkType>().Single();
        }

        internal static IMaintenanceElements Elements(fMaintenance maintenance)
        {
            return (IMaintenanceElements)typeof(MaintenanceWorkType).GetProperty("MaintenanceElements", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(WorkType(maintenance));
        }

        /// <summary>The record the Find's results window hands on when a row is picked.</summary>
        internal static void Pick(fMaintenance maintenance, long recordID)
        {
            typeof(MaintenanceWorkType).GetMethod("FillRecord", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(WorkType(maintenance), new object[] { recordID });
        }

        internal static void Tool(fMaintenance maintenance, string name)
        {
            MaintenanceToolbar toolbar = All(maintenance).OfType<MaintenanceToolbar>().Single();
            ((SmartItem)typeof(MaintenanceToolbar).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(toolbar)).PerformClick();
        }

        internal static MaintenanceInputBox Input(fMaintenance maintenance, string name)
        {
            return All(maintenance).OfType<MaintenanceInputBox>().First(b => b.Name == name && b.Visible);
        }

        internal static IEnumerable<SmartItem> Nodes(SmartItemCollection items)
        {
            return items.Cast<SmartItem>().SelectMany(i => new[] { i }.Concat(Nodes(i.Items)));
        }

        /// <summary>The DAD module's node in Look Up, expanded, and its field node of the given caption clicked.</summary>
        private static void DadField(fMaintenance maintenance, string caption)
        {
            Node dad = Nodes(All(maintenance).OfType<SmartTreeView>().Single().Items).OfType<Node>()
                .Single(n => n.Tag is eMaintenanceWorkAreaType && (eMaintenanceWorkAreaType)n.Tag == eMaintenanceWorkAreaType.CtrlFileDAD);
            dad.Expanded = true;
            dad.Items.Cast<SmartItem>().Single(i => i.Text == caption).PerformClick();
        }

        /// <summary>A left click at the middle of a tree item, as the message loop hands the button messages to the tree once it has painted.</summary>
        private static void Click(SmartTreeView tree, SmartItem item)
        {
            tree.Refresh();
            int at = (item.Bounds.Top + item.Bounds.Height / 2) << 16 | (item.Bounds.Left + item.Bounds.Width / 2);
            Send(tree, 0x201, 1, at); // WM_LBUTTONDOWN, WM_LBUTTONUP
            Send(tree, 0x202, 0, at);
        }

        [Fact]
        public void LookUp_DadNodeOpenedByAClick_ItsFirstLookUpOpensByOneClick()
        {
            // Abstracting opened, then its DAD node, whose look-ups the tree shows once the node opens: each gets its place.
            fWinRecs window = Window();
            string opened = null, first = null;
            Open(Item(window.mnuMaintenance, eMaintenanceWorkType.LookUp), maintenance =>
            {
                SmartTreeView tree = All(maintenance).OfType<SmartTreeView>().Single();
                Node dad = Nodes(tree.Items).OfType<Node>().Single(n => n.Tag is eMaintenanceWorkAreaType && (eMaintenanceWorkAreaType)n.Tag == eMaintenanceWorkAreaType.CtrlFileDAD);
                Click(tree, tree.Items.Cast<SmartItem>().Single(i => i.Items.Contains(dad))); // Abstracting, opened
                Click(tree, dad);
                SmartItem lookUp = dad.Items[0];
                first = lookUp.Text;
                Click(tree, lookUp);
                opened = Elements(maintenance).MaintenanceWorkAreaTypeAttributes == lookUp.Tag ? lookUp.Text : null;
            });
            window.Dispose();

            Assert.Equal(first, opened);
        }

        /// <summary>New, a code as the user types it (display code, description, valid from 2024 to 2199), Save.</summary>
        private static long NewCode(fMaintenance maintenance, string code, string description)
        {
            Tool(maintenance, "tbNew");
            Input(maintenance, "mibUserDisplayCode").InputText = code;
            Input(maintenance, "mibUserDescription").InputText = description;
            Input(maintenance, "mibValidFrom").InputText = "2024/01/01";
            Input(maintenance, "mibValidTo").InputText = "2199/12/31";
            Tool(maintenance, "tbSave");
            return Elements(maintenance).RecordID;
        }

        [Fact]
        public void LookUp_DadGender_TwoNewCodesAreSavedReadBackAndChanged()
        {
            Scalar("delete from lu_lookup_interchange where recordid in (select recordid from lu_lookups where lookupid = 10106 and usercode in ('X', 'Y')); " +
                "delete from lu_lookups where lookupid = 10106 and usercode in ('X', 'Y')");
            fWinRecs window = Window();
            string[] shown = null;
            List<string> messages = Open(Item(window.mnuMaintenance, eMaintenanceWorkType.LookUp), maintenance =>
            {
                DadField(maintenance, "Gender");
                long x = NewCode(maintenance, "X", "Test gender X");
                long y = NewCode(maintenance, "Y", "Test gender Y");
                Pick(maintenance, x);
                Tool(maintenance, "tbEdit");
                Input(maintenance, "mibUserDescription").InputText = "Test gender X (changed)";
                Tool(maintenance, "tbSave");
                Pick(maintenance, x);
                string changed = Input(maintenance, "mibUserDescription").InputText;
                Pick(maintenance, y);
                shown = new[] { changed, Input(maintenance, "mibUserDisplayCode").InputText, Input(maintenance, "mibValidationCode").InputText, Input(maintenance, "mibUserDescription").InputText };
            });
            window.Dispose();

            Assert.Empty(messages);
            Assert.Equal(new[] { "Test gender X (changed)", "Y", "Y", "Test gender Y" }, shown);
            // The codes under the field's look-up id, each with its default interface value (its code) beside it.
            Assert.Equal("X X Test gender X (changed) X; Y Y Test gender Y Y", Scalar(
                "select string_agg(l.usercode || ' ' || l.validatecode || ' ' || l.userdescription || ' ' || i.interchangecode, '; ' order by l.usercode) " +
                "from lu_lookups l join lu_lookup_interchange i on i.recordid = l.recordid and i.lookupid = l.lookupid where l.lookupid = 10106 and l.usercode in ('X', 'Y')"));
        }

        /// <summary>A window message as the message loop hands it to the control (a key down through PreProcessMessage first).</summary>
        internal static void Send(Control control, int msg, int wParam, int lParam = 0)
        {
            Message m = Message.Create(control.Handle, msg, (IntPtr)wParam, (IntPtr)lParam);
            if (msg != 0x100 || !control.PreProcessMessage(ref m)) { typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { m }); }
        }

        /// <summary>Keys typed into the focused box: each key down, then its character.</summary>
        private static void Press(Control box, string keys)
        {
            foreach (char c in keys) { Send(box, 0x100, c == '\b' ? (int)Keys.Back : c); Send(box, 0x102, c); }
        }

        [Fact]
        public void LookUp_DadGender_AValidFromDateTypedAndCorrected_IsSavedAsTyped_AndRefusedWhenEmptied()
        {
            Scalar("delete from lu_lookup_interchange where recordid in (select recordid from lu_lookups where lookupid = 10106 and usercode = 'X'); " +
                "delete from lu_lookups where lookupid = 10106 and usercode = 'X'");
            fWinRecs window = Window();
            string[] typed = null, refused = null;
            object saved = null;
            Open(Item(window.mnuMaintenance, eMaintenanceWorkType.LookUp), maintenance =>
            {
                DadField(maintenance, "Gender");
                Tool(maintenance, "tbNew");
                Input(maintenance, "mibUserDisplayCode").InputText = "X";
                Input(maintenance, "mibUserDescription").InputText = "Test gender X";
                Input(maintenance, "mibValidTo").InputText = "2199/12/31";
                Xceed.Editors.TextBoxArea date = All(Input(maintenance, "mibValidFrom")).OfType<MaintenanceInputDate>().Single().Controls.OfType<Xceed.Editors.WinTextBox>().Single(b => b.Name == "inputValue").TextBoxArea;
                date.SelectAll(); // as a click into the box (SelectOnFocus) or Ctrl+A leaves it
                Press(date, "20240115\b6");
                typed = new[] { date.Text, Input(maintenance, "mibValidFrom").InputText };
                Tool(maintenance, "tbSave");
                saved = Scalar("select validfrom from lu_lookups where lookupid = 10106 and usercode = 'X'");
                Tool(maintenance, "tbEdit");
                date.SelectAll();
                Press(date, "\b");
                Tool(maintenance, "tbSave");
                refused = new[] { date.Text }.Concat(All(All(maintenance).OfType<MaintenanceMessageView>().Single()).OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(i => i.Text)).ToArray();
            });
            window.Dispose();

            Assert.Equal(new[] { "2024/01/16", "2024/01/16" }, typed);
            Assert.Equal(new DateTime(2024, 1, 16), saved);
            Assert.Equal("____/__/__", refused[0]);
            Assert.Contains("Valid From Date must not be blank and must be a valid date", refused);
            Assert.Equal(new DateTime(2024, 1, 16), Scalar("select validfrom from lu_lookups where lookupid = 10106 and usercode = 'X'"));
        }

        [Fact]
        public void InstitutionProfile_AShippedInstitutionsCareTypeAndDescription_AreSavedAndReadBack()
        {
            // The shipped emergency institution (3: NACRS, 51003); the test gives it back its shipped values at the end.
            fWinRecs window = Window();
            string[] shown = null;
            List<string> messages;
            try
            {
                messages = Open(Item(window.mnuOptions, eMaintenanceWorkType.InstitutionProfile), maintenance =>
                {
                    Pick(maintenance, 3);
                    Tool(maintenance, "tbEdit");
                    // The care types the box lists (LU_Maintenance InstCareType): SDS - Day Surgery is 20000.
                    Input(maintenance, "mibCareType").InputText = "20000";
                    Input(maintenance, "mibUserDescription").InputText = "Hospital one - Day Surgery (east)";
                    Tool(maintenance, "tbSave");
                    Pick(maintenance, 3);
                    shown = new[] { Elements(maintenance).Label, Input(maintenance, "mibCareType").InputText, Input(maintenance, "mibCareType").DisplayText,
                        Input(maintenance, "mibUseMentalHealth").InputText };
                });
                window.Dispose();

                Assert.Empty(messages);
                Assert.Equal(new[] { "51003: Hospital one - Day Surgery (east)", "20000", "SDS - Day Surgery", "0" }, shown);
                Assert.Equal("20000 Hospital one - Day Surgery (east) H1NACRS", Scalar(
                    "select l.filterlink || ' ' || l.userdescription || ' ' || i.interchangecode from inst_lookup l join inst_interchange i on i.recordid = l.recordid where l.recordid = 3"));
            }
            finally
            {
                Scalar("update inst_lookup set filterlink = '30000', userdescription = 'Hospital one - Emergency' where recordid = 3");
            }
        }

        [Fact]
        public void InstitutionProfile_New_SavesANewInstitutionUnderANewKey()
        {
            // Options > Institution Profile > New: a rehabilitation institution as a site adds one (its number, validation code,
            // description, care type, mental health data, valid dates), Save; then it is read back under its new key.
            fWinRecs window = Window();
            long key = 0;
            string[] shown = null;
            List<string> messages = Open(Item(window.mnuOptions, eMaintenanceWorkType.InstitutionProfile), maintenance =>
            {
                Tool(maintenance, "tbNew");
                key = Elements(maintenance).RecordID;
                Input(maintenance, "mibInstitutionFacilityNumb").InputText = "59099";
                Input(maintenance, "mibValidateCode").InputText = "59099";
                Input(maintenance, "mibUserDescription").InputText = "Hospital one - Rehabilitation (west)";
                Input(maintenance, "mibCareType").InputText = "700000";
                Input(maintenance, "mibUseMentalHealth").InputText = "0";
                Input(maintenance, "mibValidFrom").InputText = "2024/01/01";
                Input(maintenance, "mibValidTo").InputText = "2199/12/31";
                Tool(maintenance, "tbSave");
                Pick(maintenance, key);
                shown = new[] { Elements(maintenance).Label, Input(maintenance, "mibCareType").DisplayText, Input(maintenance, "mibUseMentalHealth").InputText };
            });
            window.Dispose();

            Assert.Empty(messages);
            Assert.True(key >= 100000, key.ToString());
            Assert.Equal(new[] { "59099: Hospital one - Rehabilitation (west)", "IRRS - Rehabilitation", "0" }, shown);
            Assert.Equal("700000 59099", Scalar("select filterlink || ' ' || validatecode from inst_lookup where recordid = " + key));
        }

        [Fact]
        public void InstitutionProfile_DadFacility_NewfoundlandsInstitutionNumberZero_IsNotRefused()
        {
            // The DAD facility page of Options > Institution Profile: institution number 0 is Newfoundland's, so it passes there
            // and is refused for another province.
            var validate = new cInstitutionProfileValidate(null, null);

            Assert.False(validate.vDAD_Province_Inst("DAD", "NL", "0").ShowMessage);
            Assert.True(validate.vDAD_Province_Inst("DAD", "ON", "0").ShowMessage);
        }

        [Fact]
        public void Provider_FindStopsAtItsLicenceKey_AndBehindItListsTheProvidersTyped()
        {
            // Maintenance > Provider: a provider as the user types it, saved; then Find.
            fWinRecs window = Window();
            long key = 0;
            LicenseException stop = null;
            string[] listed = null;
            try
            {
                List<string> messages = Open(Item(window.mnuMaintenance, eMaintenanceWorkType.Provider), maintenance =>
                {
                    key = NewCode(maintenance, "P990", "Test provider");
                    // Find (F4): its results list sets its grid's licence key (refused by design); behind it, the list's own query.
                    stop = Assert.Throws<TargetInvocationException>(() => Send(maintenance, 0x100, (int)Keys.F4)).InnerException as LicenseException;
                    IQuerySearch search = Elements(maintenance).GetQuerySearch();
                    search.UseTopCount = true;
                    listed = search.Query().Tables[0].Select().Select(r => r["RecordID"] + " " + r["UserCode"] + " " + r["UserDescription"] + " " + r["InterfaceIn"]).ToArray();
                });
                window.Dispose();
                Assert.Empty(messages);
            }
            finally
            {
                Scalar($"delete from prvdr_interchange where recordid = {key}; delete from prvdr_elements where recordid = {key}; delete from prvdr_lookup where recordid = {key}");
            }
            Assert.Contains("fQueryResults", stop?.StackTrace);
            // The provider with its interface code (a new code's default is the code itself), the list the FOR XML PATH joins.
            Assert.Contains(key + " P990 Test provider P990", listed);
        }

        [Fact]
        public void ControlFile_StopsAtItsFindsLicenceKey_AndBehindItListsAUsersDadFields()
        {
            // A user of the site (region and hospital one, coder number C1, DAD access) with the DAD layout the site gave it,
            // WINRECS's (User Profile's save copies a layout into FLD_UsersFields).
            Scalar("delete from user_authenticate where recordid = 990441; delete from user_profile where recordid = 990441; delete from fld_usersfields where userid = 990441; " +
                "delete from user_moduleoperations where recordid = 990441; delete from aud_maintenanceaudit where recordid = 990441; " +
                "insert into user_moduleoperations (recordid, appid, read, new, edit, delete, purge, print, submit, correct) values (990441, 1, 1, 1, 1, 0, 0, 1, 0, 0), (990441, 10000, 1, 1, 1, 0, 0, 1, 0, 0); " +
                "insert into user_authenticate (recordid, username, userpassword, passwordattempt) values (990441, 'CFUSER', 'B1Pw3bzLBaS9TgwWozHoeA==', 0); " +
                "insert into user_profile (recordid, lastname, firstname, userdescription, validfrom, validto, roleid, regionid, hospitalid, codernumber) " +
                "values (990441, 'File', 'Control', 'Control file user', '2000-01-01', '2199-12-31', 0, 1, 1, 'C1'); " +
                "insert into fld_usersfields select appid, 990441, fieldid, sortorder, groupid, userheader, usernote, fieldstatus, fieldenabled, fieldvisible, defaultfield, " +
                "defaultvalue, inheritvalue, searchfield, recordinfofield, looksortcolumn, looksortdirection from fld_usersfields where userid = 2 and appid = 10000");
            fWinRecs window = Window();
            ICoreController controller = window.CoreController;
            // Options > Control File: the window looks its user up through the results window, whose grid sets its Xceed key
            // (refused by design).
            LicenseException stop = Assert.Throws<LicenseException>(() => Item(window.mnuOptions, eMaintenanceWorkType.ControlFile).PerformClick());
            Assert.Contains("fQueryResults", stop.StackTrace);

            // Behind the stop: the window as its constructor built it up to there, the user the Find lists for the administrator
            // and hands on, then the DAD node of the user's module tree.
            var form = (fControlFile)FormatterServices.GetUninitializedObject(typeof(fControlFile));
            var again = Assert.Throws<TargetInvocationException>(() => typeof(fControlFile).GetConstructor(new[] { typeof(ICoreController) }).Invoke(form, new object[] { controller }));
            Assert.IsType<LicenseException>(again.InnerException);
            string[] listed = new cControlFileQuerySearch(controller, 0).Query().Tables[0].Select().Select(r => r["RecordID"] + " " + r["User Name"]).ToArray();
            Assert.Contains("990441 CFUSER", listed);
            typeof(fControlFile).GetMethod("DoFillRecord", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { 990441L });
            Nodes(All(All(form).OfType<MaintenanceTreeView>().Single()).OfType<SmartTreeView>().First().Items)
                .Single(n => n.Tag is eMaintenanceWorkAreaType && (eMaintenanceWorkAreaType)n.Tag == eMaintenanceWorkAreaType.CtrlFileDAD).PerformClick();
            var list = (Xceed.Grid.GridControl)typeof(ControlFileFieldListFull).GetField("gridControl", BindingFlags.Instance | BindingFlags.NonPublic)
                .GetValue(All(form).OfType<ControlFileFieldListFull>().Single());
            string[] fields = list.DataRows.Cast<Xceed.Grid.DataRow>().Select(r => (string)r.Cells[0].Value).ToArray();
            object labelTool = typeof(fControlFile).GetField("tbRecordLabel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
            string label = (string)labelTool.GetType().GetProperty("Text").GetValue(labelTool);
            form.Dispose();
            window.Dispose();

            Assert.StartsWith("C1: CFUSER - ", label);
            Assert.Contains("Gender", fields);
            // The user's plain DAD fields (not group entries, a multiple field's occurrences or fields hidden from the user).
            Assert.Equal(Convert.ToInt32(Scalar("select count(*) from fld_usersfields u join fld_fields f on f.fieldid = u.fieldid where u.userid = 990441 and u.appid = 10000 " +
                "and coalesce(f.grouptype, 0) = 0 and coalesce(f.multipleindex, 0) = 0 and coalesce(f.accesslevel, 0) not in (1, 3, 5)")), fields.Length);
        }
    }
}
