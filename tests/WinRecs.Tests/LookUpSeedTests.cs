using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Encryption.Legacy;
using LORLANIX.LogIn;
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
    /// The profile screens (Options) and the look-up work areas (Maintenance > Look Up Code Maintenance) on the
    /// look-up layouts and tables that db/seed/20_lookups.sql ships, opened from the main window's menus for the
    /// signed-in user (WINRECS, user 2) behind the licence check. The maintenance window is modal: each test works
    /// in it from a timer on the UI thread, then closes it. The results window of Find cannot open (its grid's
    /// licence key is refused by design), so a record is picked as its selection hands it on (the work type's
    /// FillRecord), and the rows it would list are the work area's query search.
    /// </summary>
    public class LookUpSeedTests
    {
        private static readonly string Database = Environment.GetEnvironmentVariable("WINRECS_TEST_DB") ?? "winrecs";

        private static object Scalar(string sql)
        {
            using (SqlConnection connection = new SqlConnection("Data Source=localhost;Initial Catalog=" + Database))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// The main window with its Options and Maintenance menus for user 2, whose shipped profile (the seeded
        /// administrator) grants the profile screens and look-up maintenance in full.
        /// </summary>
        private static fWinRecs Window(long userID = 2L)
        {
            var controller = new cCoreController();
            controller.Initialize(true, eLogInType.WinRecs, false, eDataSource.MSSQL, "localhost", Database, userID);
            BehindTheLicence.Grant(controller.CoreControlDetail);
            fWinRecs window = new fWinRecs(eLaunchCode.NORMAL, controller);
            cCheckLogInStatus.CreateInstance(window);
            new cWinRecsScreenOptionsMenu(window);
            new cWinRecsScreenMaintenanceMenu(window);
            return window;
        }

        private static MenuItem Item(SmartItem menu, eMaintenanceWorkType workType)
        {
            return menu.Items.OfType<MenuItem>().Single(i => i.Tag is eMaintenanceWorkType && (eMaintenanceWorkType)i.Tag == workType);
        }

        private static IEnumerable<Control> All(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        /// <summary>
        /// Clicks the menu item; once the maintenance window is up, whileOpen works in it, then it is closed. Any other
        /// window that opens meanwhile (a message) is closed.
        /// </summary>
        private static void Open(MenuItem item, Action<fMaintenance> whileOpen)
        {
            Exception failure = null;
            bool opened = false;
            var before = Application.OpenForms.Cast<Form>().ToList();
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    Form other = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !(f is fMaintenance) && !before.Contains(f));
                    if (other != null)
                    {
                        other.Close();
                        return;
                    }
                    fMaintenance maintenance = Application.OpenForms.OfType<fMaintenance>().FirstOrDefault(f => f.Visible);
                    if (maintenance == null || opened) { return; }
                    opened = true;
                    maintenance.BeginInvoke(new Action(() =>
                    {
                        try { whileOpen(maintenance); } catch (Exception ex) { failure = ex; }
                        Tool(maintenance, "tbCancel"); // changes left unsaved are dropped, as the user would before closing
                        maintenance.Close();
                    }));
                };
                timer.Start();
                item.PerformClick();
            }
            if (failure != null) { throw new Exception("while the maintenance window was open", failure); }
            Assert.True(opened);
        }

        private static MaintenanceWorkType WorkType(fMaintenance maintenance)
        {
            return All(maintenance).OfType<MaintenanceWorkType>().Single();
        }

        private static IMaintenanceElements Elements(fMaintenance maintenance)
        {
            return (IMaintenanceElements)typeof(MaintenanceWorkType).GetProperty("MaintenanceElements", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(WorkType(maintenance));
        }

        /// <summary>The record the Find's results window hands on when a row is picked.</summary>
        private static void Pick(fMaintenance maintenance, long recordID)
        {
            typeof(MaintenanceWorkType).GetMethod("FillRecord", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(WorkType(maintenance), new object[] { recordID });
        }

        /// <summary>A click on the maintenance toolbar's tool (Edit, Save, New, ...).</summary>
        private static void Tool(fMaintenance maintenance, string name)
        {
            MaintenanceToolbar toolbar = All(maintenance).OfType<MaintenanceToolbar>().Single();
            ((SmartItem)typeof(MaintenanceToolbar).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(toolbar)).PerformClick();
        }

        /// <summary>The messages the work area's message view shows.</summary>
        private static string[] Messages(fMaintenance maintenance)
        {
            return All(All(maintenance).OfType<MaintenanceMessageView>().Single()).OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        private static MaintenanceInputBox Input(fMaintenance maintenance, string name)
        {
            return All(maintenance).OfType<MaintenanceInputBox>().First(b => b.Name == name && b.Visible);
        }

        /// <summary>The label the maintenance toolbar shows for the record.</summary>
        private static string Label(fMaintenance maintenance)
        {
            return All(maintenance).OfType<MaintenanceToolbar>().Single().Label;
        }

        /// <summary>
        /// Opens the profile from the Options menu, picks the record, edits its description, saves, and answers what the
        /// screen shows once the saved record is read again, with what the table then holds.
        /// </summary>
        private static string[] ChangeDescription(eMaintenanceWorkType workType, long recordID, string description, string table)
        {
            fWinRecs window = Window();
            string shown = null;
            Open(Item(window.mnuOptions, workType), maintenance =>
            {
                Pick(maintenance, recordID);
                Tool(maintenance, "tbEdit");
                Input(maintenance, "mibUserDescription").InputText = description;
                Tool(maintenance, "tbSave");
                Pick(maintenance, recordID);
                shown = Input(maintenance, "mibUserDescription").InputText;
            });
            window.Dispose();
            return new[] { shown, (string)Scalar("select userdescription from " + table + " where recordid = " + recordID) };
        }

        [Fact]
        public void UserProfile_Opens_AndAChangedDescriptionIsSavedAndReadBack()
        {
            // A user of the site (its own role, region and hospital one, coder number T1, the same password as WINRECS).
            Scalar("delete from user_authenticate where recordid = 990201; delete from user_profile where recordid = 990201; " +
                "delete from user_elements where recordid = 990201; delete from user_moduleoperations where recordid = 990201; " +
                "insert into user_authenticate (recordid, username, userpassword, passwordattempt) values (990201, 'TTESTER', 'B1Pw3bzLBaS9TgwWozHoeA==', 0); " +
                "insert into user_profile (recordid, lastname, firstname, userdescription, validfrom, validto, roleid, regionid, hospitalid, codernumber) " +
                "values (990201, 'Tester', 'Terry', 'Test user', '2000-01-01', '2199-12-31', 0, 1, 1, 'T1');");
            string[] readBack = ChangeDescription(eMaintenanceWorkType.UserProfile, 990201, "Test user, records office", "user_profile");
            Assert.Equal(new[] { "Test user, records office", "Test user, records office" }, readBack);
        }

        [Fact]
        public void RegionalProfile_Opens_AndAChangedDescriptionIsSavedAndReadBack()
        {
            string[] readBack = ChangeDescription(eMaintenanceWorkType.RegionProfile, 1, "Region one (north)", "regn_lookup");
            Assert.Equal(new[] { "Region one (north)", "Region one (north)" }, readBack);
        }

        [Fact]
        public void HospitalProfile_Opens_AndAChangedDescriptionIsSavedAndReadBack()
        {
            string[] readBack = ChangeDescription(eMaintenanceWorkType.HospitalProfile, 1, "Hospital one (main site)", "hosp_lookup");
            Assert.Equal(new[] { "Hospital one (main site)", "Hospital one (main site)" }, readBack);
        }

        /// <summary>
        /// Opens Maintenance > Look Up Code Maintenance on its Sites work area (General > LU_Sites) and starts a new site
        /// as the user types it: display code T, description Test site, valid from the given date to 2199.
        /// </summary>
        private static void NewSite(fMaintenance maintenance, string validFrom)
        {
            SmartItem sites = Nodes(All(maintenance).OfType<SmartTreeView>().Single().Items)
                .Single(n => n.Tag is eMaintenanceWorkAreaType && (eMaintenanceWorkAreaType)n.Tag == eMaintenanceWorkAreaType.LookUpSites);
            sites.PerformClick();
            Tool(maintenance, "tbNew");
            Input(maintenance, "mibUserDisplayCode").InputText = "T";
            Input(maintenance, "mibUserDescription").InputText = "Test site";
            Input(maintenance, "mibValidFrom").InputText = validFrom;
            Input(maintenance, "mibValidTo").InputText = "2199/12/31";
            Tool(maintenance, "tbSave");
        }

        private static IEnumerable<SmartItem> Nodes(SmartItemCollection items)
        {
            return items.Cast<SmartItem>().SelectMany(i => new[] { i }.Concat(Nodes(i.Items)));
        }

        private static void Node(fMaintenance maintenance, eMaintenanceWorkAreaType workArea)
        {
            Nodes(All(maintenance).OfType<SmartTreeView>().Single().Items).First(n => n.Tag is eMaintenanceWorkAreaType && (eMaintenanceWorkAreaType)n.Tag == workArea).PerformClick();
        }

        [Fact]
        public void LookUpSites_ListsTheSavedSite_AndAChangedDescriptionIsSavedAndReadBack()
        {
            Scalar("delete from lu_sites where usercode = 'T'");
            fWinRecs window = Window();
            string[] listed = null;
            string shown = null;
            Open(Item(window.mnuMaintenance, eMaintenanceWorkType.LookUp), maintenance =>
            {
                NewSite(maintenance, "2024/01/01");
                long recordID = Elements(maintenance).RecordID;
                // The rows the Find lists for this work area (its results window cannot open here).
                listed = Elements(maintenance).GetQuerySearch().Query().Tables[0].Select().Select(r => r["UserCode"] + " " + r["UserDescription"]).ToArray();
                Tool(maintenance, "tbEdit");
                Input(maintenance, "mibUserDescription").InputText = "Test site, east wing";
                Tool(maintenance, "tbSave");
                Pick(maintenance, recordID);
                shown = Input(maintenance, "mibUserDescription").InputText;
            });
            window.Dispose();

            Assert.Contains("T Test site", listed);
            Assert.Equal("Test site, east wing", shown);
            Assert.Equal("Test site, east wing", Scalar("select userdescription from lu_sites where usercode = 'T'"));
        }

        [Fact]
        public void LookUpSites_ABlankValidFromDate_IsRefusedWithTheRulesMessage()
        {
            Scalar("delete from lu_sites where usercode = 'T'");
            fWinRecs window = Window();
            string[] messages = null;
            Open(Item(window.mnuMaintenance, eMaintenanceWorkType.LookUp), maintenance =>
            {
                NewSite(maintenance, "");
                messages = Messages(maintenance);
            });
            window.Dispose();

            Assert.Contains("Valid From Date must not be blank and must be a valid date", messages);
            Assert.Equal(0L, Convert.ToInt64(Scalar("select count(*) from lu_sites where usercode = 'T'")));
        }

        [Fact]
        public void InstitutionProfile_ShowsTheStoredInstitution()
        {
            // An institution as the site enters it (its row in INST_LookUp).
            Scalar("delete from inst_lookup where recordid = 990313; delete from inst_elements where recordid = 990313; " +
                "insert into inst_lookup (recordid, regionid, hospitalid, filterlink, usercode, validatecode, userdescription, validatedescription, validfrom, validto) " +
                "values (990313, 1, 1, '', '99931', '99931', 'Test institution', 'Test institution', '2000-01-01', '2199-12-31');");
            fWinRecs window = Window();
            string[] shown = null;
            Open(Item(window.mnuOptions, eMaintenanceWorkType.InstitutionProfile), maintenance =>
            {
                Pick(maintenance, 990313);
                shown = new[] { Label(maintenance), Input(maintenance, "mibInstitutionFacilityNumb").InputText, Input(maintenance, "mibUserDescription").InputText,
                    Input(maintenance, "mibValidTo").InputText };
            });
            window.Dispose();

            Assert.Equal(new[] { "99931: Test institution", "99931", "Test institution", "2199/12/31" }, shown);
        }

        [Fact]
        public void UserProfile_ProfilePage_ListsTheSensitivityLevels_AndTakesTheChosenOnesCode()
        {
            // A sensitivity level as the site enters it (Look Up, LU_SensitvityLevel).
            Scalar("delete from lu_sensitvitylevel where recordid = 990315; insert into lu_sensitvitylevel (recordid, usercode, validatecode, userdescription, validatedescription, validfrom, validto) " +
                "values (990315, 'S1', 'S1', 'Standard', 'Standard', '2000-01-01', '2199-12-31');");
            fWinRecs window = Window();
            int listed = -1;
            string chosen = null, cleared = null;
            bool fits = false, dropped = false;
            Open(Item(window.mnuOptions, eMaintenanceWorkType.UserProfile), maintenance =>
            {
                Pick(maintenance, 2);
                Tool(maintenance, "tbEdit");
                MaintenanceInputBox level = Input(maintenance, "mibSensitivityLevel");
                var combo = All(level).OfType<Xceed.Editors.WinComboBox>().Single();
                listed = combo.DropDownControl.DataRows.Count;
                // The list's drop-down button lies inside the box's panel (not under the next control), and F4 in the list opens it.
                fits = level.Parent.RectangleToScreen(level.Parent.ClientRectangle).Contains(combo.DropDownButton.RectangleToScreen(combo.DropDownButton.ClientRectangle));
                LookUpCodesAndInstitutionTests.Send(combo.TextBoxArea, 0x100, (int)Keys.F4);
                dropped = combo.DroppedDown;
                // A click on the level's row of the open list (its code cell, where the list shows it).
                ClickRow(combo, "S1");
                chosen = level.InputText;
                // Delete typed next goes where the focus is, back in the list, and clears it (with no user32 PeekMessage under Mono).
                Press(Keys.Delete);
                cleared = level.InputText;
            });
            window.Dispose();

            Assert.Equal(Convert.ToInt32(Scalar("select count(*) from lu_sensitvitylevel")), listed);
            Assert.True(fits && dropped);
            Assert.Equal("S1", chosen);
            Assert.Equal("", cleared);
        }

        /// <summary>A click on the row of an open drop-down list that shows the text (its cell, where the list shows it).</summary>
        private static void ClickRow(Xceed.Editors.WinComboBox combo, string text)
        {
            System.Drawing.Rectangle cell = Enumerable.Range(0, combo.DropDownControl.AccessibilityObject.GetChildCount()).Select(i => combo.DropDownControl.AccessibilityObject.GetChild(i))
                .SelectMany(r => Enumerable.Range(0, r.GetChildCount()).Select(i => r.GetChild(i))).First(c => c.Value == text && !c.Bounds.IsEmpty).Bounds;
            System.Drawing.Point at = combo.DropDownControl.PointToClient(new System.Drawing.Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2));
            LookUpCodesAndInstitutionTests.Send(combo.DropDownControl, 0x201, 1, at.Y << 16 | at.X);
            LookUpCodesAndInstitutionTests.Send(combo.DropDownControl, 0x202, 0, at.Y << 16 | at.X);
        }

        private static Control Focused()
        {
            return Application.OpenForms.Cast<Form>().SelectMany(f => new Control[] { f }.Concat(All(f))).Single(c => c.Focused);
        }

        /// <summary>A key pressed where the focus is (e.g. F6 Edit, F7 Save: the maintenance toolbar's keys).</summary>
        private static void Press(Keys key)
        {
            LookUpCodesAndInstitutionTests.Send(Focused(), 0x100, (int)key);
        }

        [Fact]
        public void UserProfile_ADateFormatPickedAndSaved_ShowsTheUsersDatesDayFirst_AndReadsThemBack()
        {
            // A user of the site who keeps the reports (coder number D1; report and look-up maintenance as User Profile keeps them).
            const string cleanUp = "delete from user_authenticate where recordid = 990216; delete from user_profile where recordid = 990216; " +
                "delete from user_elements where recordid = 990216; delete from user_moduleoperations where recordid = 990216; delete from user_regionlink where recordid = 990216; " +
                "delete from user_hospitallink where recordid = 990216; delete from user_interchange where recordid = 990216; delete from fld_usersfields where userid = 990216; " +
                "delete from fld_visithistory where userid = 990216; delete from lu_reports_regionlink where recordid in (select recordid from lu_reports where usercode = 'DFR'); " +
                "delete from lu_reports_hospitallink where recordid in (select recordid from lu_reports where usercode = 'DFR'); delete from lu_reports where usercode = 'DFR'; ";
            Scalar(cleanUp + "insert into user_authenticate (recordid, username, userpassword, passwordattempt) values (990216, 'TDAYFIRST', 'B1Pw3bzLBaS9TgwWozHoeA==', 0); " +
                "insert into user_profile (recordid, lastname, firstname, userdescription, validfrom, validto, roleid, regionid, hospitalid, codernumber) " +
                "values (990216, 'First', 'Dana', 'Report keeper', '2000-01-01', '2199-12-31', 0, 1, 1, 'D1'); " +
                "insert into user_elements values (990216, 'ReportFunctions', 'Y'), (990216, 'AccessLookUpMaintenance', 'F'), (990216, 'ClinicalObjectsMaintenance', 'F');");
            int listed = -1;
            string picked = null;
            string[] typed = null, found = null, foundByOthers = null;
            object saved;
            try
            {
                // Options > User Profile, the user (F6): its Date Format list opened (F4), dd/mm/yyyy clicked, saved (F7).
                fWinRecs window = Window();
                Open(Item(window.mnuOptions, eMaintenanceWorkType.UserProfile), maintenance =>
                {
                    Pick(maintenance, 990216);
                    var combo = All(Input(maintenance, "mibDateFormat")).OfType<Xceed.Editors.WinComboBox>().Single();
                    combo.TextBoxArea.Focus();
                    Press(Keys.F6);
                    listed = combo.DropDownControl.DataRows.Count;
                    LookUpCodesAndInstitutionTests.Send(combo.TextBoxArea, 0x100, (int)Keys.F4);
                    ClickRow(combo, "dd/mm/yyyy");
                    picked = Input(maintenance, "mibDateFormat").InputText;
                    Press(Keys.F7);
                });
                window.Dispose();

                // Signed in again: Maintenance > Report Maintenance, New (F5), a report whose Valid From is typed day first, saved (F7);
                // the Find's list (behind its grid's licence stop, its own query), and that list as another user (WINRECS) sees it.
                window = Window(990216);
                Open(Item(window.mnuMaintenance, eMaintenanceWorkType.Reports), maintenance =>
                {
                    Press(Keys.F5);
                    TypeIn(Input(maintenance, "mibUserDisplayCode"), "DFR");
                    TypeIn(Input(maintenance, "mibUserDescription"), "Day first report");
                    Input(maintenance, "mibModule").InputText = "851";
                    All(maintenance).OfType<TextBox>().Single(t => t.Name == "txtReportName").Text = @"C:\Reports\DayFirst.rpt";
                    Xceed.Editors.TextBoxArea validFrom = All(Input(maintenance, "mibValidFrom")).OfType<MaintenanceInputDate>().Single().Controls.OfType<Xceed.Editors.WinTextBox>().Single(b => b.Name == "inputValue").TextBoxArea;
                    Xceed.Editors.TextBoxArea validTo = All(Input(maintenance, "mibValidTo")).OfType<MaintenanceInputDate>().Single().Controls.OfType<Xceed.Editors.WinTextBox>().Single(b => b.Name == "inputValue").TextBoxArea;
                    ClickIn(Input(maintenance, "mibValidFrom"));
                    TypeIn(Input(maintenance, "mibValidFrom"), "05032024");
                    ClickIn(Input(maintenance, "mibValidTo"));
                    TypeIn(Input(maintenance, "mibValidTo"), "31122199");
                    Press(Keys.F7);
                    typed = new[] { validFrom.Text, Input(maintenance, "mibValidFrom").InputText, validTo.Text };
                    found = Elements(maintenance).GetQuerySearch().Query().Tables[0].Select().Select(r => r["User Code"] + " " + r["Valid From"] + " " + r["Valid To"]).ToArray();
                });
                window.Dispose();
                saved = Scalar("select validfrom from lu_reports where usercode = 'DFR'");
                window = Window();
                foundByOthers = new cReportQuerySearch(window.CoreController).Query().Tables[0].Select().Select(r => r["User Code"] + " " + r["Valid From"]).ToArray();
                window.Dispose();
            }
            finally
            {
                Scalar(cleanUp);
            }

            Assert.Equal(Convert.ToInt32(Scalar("select count(*) from lu_maintenance where lookupid = 'DateFormat'")), listed);
            Assert.Equal("D", picked);
            Assert.Equal(new[] { "05/03/2024", "2024/03/05", "31/12/2199" }, typed);
            Assert.Equal(new DateTime(2024, 3, 5), saved);
            Assert.Equal(new[] { "DFR 05/03/2024 31/12/2199" }, found);
            Assert.Equal(new[] { "DFR 2024/03/05" }, foundByOthers);
        }

        /// <summary>Signs the user in as the sign-in window hands the typed name and password to LoginAuthenticator.</summary>
        private static LoginElements SignIn(string userName, string password)
        {
            var elements = new LoginElements { DataSource = eDataSource.MSSQL, ServerName = "localhost", Database = Database, UserName = userName,
                TryPasswordOld = cEncryptionOld.Encrypt(password), TryPasswordNew = cEncryptionNew.Encrypt(password) };
            new LoginAuthenticator().Authenticate(elements);
            return elements;
        }

        /// <summary>User Profile, a user read and its Patient Index (CPI) rights shown, then New there: the rights stay locked until Read is ticked.</summary>
        [Fact]
        public void UserProfile_NewOnARightsPage_LocksTheRightsUntilReadIsTicked()
        {
            fWinRecs window = Window();
            bool[] enabled = null;
            Open(Item(window.mnuOptions, eMaintenanceWorkType.UserProfile), maintenance =>
            {
                Pick(maintenance, 2);
                Node(maintenance, eMaintenanceWorkAreaType.UserCPI);
                // New, with WINRECS picked in the "new from" list, as DoNewRecord hands the pick on.
                Elements(maintenance).New(2);
                typeof(MaintenanceWorkType).GetMethod("DoExecuteAction", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(WorkType(maintenance), new object[] { eMaintenanceAction.New });
                Func<bool> open = () => All(Input(maintenance, "mibNew")).OfType<MaintenanceInputCheckBox>().Single().Enabled;
                bool withoutRead = open();
                Input(maintenance, "mibRead").InputText = "1";
                enabled = new[] { withoutRead, open() };
            });
            window.Dispose();

            Assert.Equal(new[] { false, true }, enabled);
        }

        [Fact]
        public void UserProfile_FindAndNewListTheShippedUsers_AndAUserMadeFromATemplateSignsIn()
        {
            fWinRecs window = Window();
            string[] found = null, templates = null, messages = null;
            LoginElements first, changed;
            try
            {
                Open(Item(window.mnuOptions, eMaintenanceWorkType.UserProfile), maintenance =>
                {
                    found = Elements(maintenance).GetQuerySearch().Query().Tables[0].Select().Select(r => (string)r["User Name"]).ToArray();
                    templates = Elements(maintenance).GetQueryNew().Query().Tables[0].Select().Select(r => (string)r["UserName"]).ToArray();
                    // New, with WINRECS picked in the "new from" list (its results window cannot open here), as DoNewRecord hands the pick on.
                    Elements(maintenance).New(2);
                    typeof(MaintenanceWorkType).GetMethod("DoExecuteAction", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(WorkType(maintenance), new object[] { eMaintenanceAction.New });
                    Input(maintenance, "mibUserName").InputText = "TNEWUSER";
                    Input(maintenance, "mibLastName").InputText = "Newman";
                    Input(maintenance, "mibFirstName").InputText = "Nora";
                    Input(maintenance, "mibCoderNumber").InputText = "T2";
                    Input(maintenance, "mibCIHICodeValue").InputText = "T2";
                    Input(maintenance, "mibValidFrom").InputText = "2000/01/01";
                    Input(maintenance, "mibValidTo").InputText = "2199/12/31";
                    Input(maintenance, "mibUserPassword").InputText = "Start#2026n";
                    Tool(maintenance, "tbSave");
                    messages = Messages(maintenance);
                });
                // The password the administrator set is accepted and must be changed, as the sign-in window's ChangePasswordForm does.
                first = SignIn("TNEWUSER", "Start#2026n");
                cSaveChangePassword.Execute(first.UserID, cEncryptionOld.Encrypt("Second#2026n"), cEncryptionNew.Encrypt("Second#2026n"));
                changed = SignIn("TNEWUSER", "Second#2026n");
            }
            finally
            {
                window.Dispose();
                string id = "(select recordid from user_authenticate where username = 'TNEWUSER')";
                Scalar("delete from user_profile where recordid in " + id + "; delete from user_elements where recordid in " + id +
                    "; delete from user_moduleoperations where recordid in " + id + "; delete from user_regionlink where recordid in " + id +
                    "; delete from user_hospitallink where recordid in " + id + "; delete from user_interchange where recordid in " + id +
                    "; delete from fld_usersfields where userid in " + id + "; delete from fld_visithistory where userid in " + id +
                    "; delete from user_authenticate where username = 'TNEWUSER'");
            }

            var shipped = new HashSet<string> { "WINRECS", "hl7", "batch" };
            Assert.Subset(new HashSet<string>(found), shipped);
            Assert.Subset(new HashSet<string>(templates), shipped);
            Assert.Empty(messages);
            Assert.Equal(eLogInStatus.Password, first.LogInStatus);
            Assert.Equal(eLogInStatus.Pass, changed.LogInStatus);
        }

        /// <summary>Options > Regional / Hospital Profile, New: the look-up page as the user types it, then Save.</summary>
        private static void NewProfile(fMaintenance maintenance, string code, string note, string validFrom)
        {
            Tool(maintenance, "tbNew");
            Input(maintenance, "mibUserCode").InputText = code;
            Input(maintenance, "mibUserDescription").InputText = "Test " + code;
            if (note != null) { Input(maintenance, "mibLookUpNote").InputText = note; }
            Input(maintenance, "mibValidFrom").InputText = validFrom;
            Input(maintenance, "mibValidTo").InputText = "2199/12/31";
            Tool(maintenance, "tbSave");
        }

        [Fact]
        public void RegionalProfile_TwoNewRegions_AreSaved_TheirPagesOpen_AndWinrecsStillSignsIn()
        {
            fWinRecs window = Window();
            string[] shown = null;
            string notes;
            try
            {
                Open(Item(window.mnuOptions, eMaintenanceWorkType.RegionProfile), maintenance =>
                {
                    NewProfile(maintenance, "R61", "first region", "2020/01/01");
                    NewProfile(maintenance, "R62", null, "2020/01/01");
                    Pick(maintenance, Elements(maintenance).RecordID);
                    Node(maintenance, eMaintenanceWorkAreaType.RegionElementCPI);
                    Node(maintenance, eMaintenanceWorkAreaType.RegionElementLOC);
                    Node(maintenance, eMaintenanceWorkAreaType.GlobalElementAccount);
                    shown = new[] { Label(maintenance), Input(maintenance, "mibAllowPassAttempts").InputText };
                });
                Assert.Equal(eLogInStatus.Pass, SignIn("WINRECS", "Winrecs#2026").LogInStatus);
                notes = (string)Scalar("select string_agg(usercode || ' ' || coalesce(lookupnote, ''), ', ' order by usercode) from regn_lookup where usercode in ('R61', 'R62')");
            }
            finally
            {
                window.Dispose();
                string id = "(select recordid from regn_lookup where usercode in ('R61', 'R62'))";
                Scalar("delete from regn_interchange where recordid in " + id + "; delete from regn_elements where recordid in " + id +
                    "; delete from regn_message where recordid in " + id + "; delete from regn_lookup where usercode in ('R61', 'R62')");
            }

            Assert.Equal(new[] { "R62: Test R62", "5" }, shown);
            Assert.Equal("R61 first region, R62 ", notes);
            Assert.Equal(15L, Convert.ToInt64(Scalar("select count(*) from w3_elements")));
        }

        [Fact]
        public void HospitalProfile_ANewHospital_IsSavedWithItsProvinceNumber_AndReadBack()
        {
            fWinRecs window = Window();
            string[] messages = null;
            string shown = null, province = null;
            try
            {
                Open(Item(window.mnuOptions, eMaintenanceWorkType.HospitalProfile), maintenance =>
                {
                    NewProfile(maintenance, "H62", null, "2020/01/01");
                    messages = Messages(maintenance);
                    Pick(maintenance, Elements(maintenance).RecordID);
                    shown = Label(maintenance);
                });
                province = (string)Scalar("select e.keyvalue from hosp_elements e join hosp_lookup h on h.recordid = e.recordid where h.usercode = 'H62' and e.keycode = 'ProvinceNumber'");
            }
            finally
            {
                window.Dispose();
                string id = "(select recordid from hosp_lookup where usercode = 'H62')";
                Scalar("delete from hosp_interchange where recordid in " + id + "; delete from hosp_elements where recordid in " + id +
                    "; delete from hosp_message where recordid in " + id + "; delete from hosp_lookup where usercode = 'H62'");
            }

            Assert.Empty(messages);
            Assert.Equal("H62: Test H62", shown);
            Assert.Equal("5", province);
        }

        [Fact]
        public void HospitalProfile_TwoNewHospitals_WithoutLicenceRows_StillLetTheClientStart_AndGrantNothing()
        {
            fWinRecs window = Window();
            string shown = null;
            cCoreController started = null;
            try
            {
                Open(Item(window.mnuOptions, eMaintenanceWorkType.HospitalProfile), maintenance =>
                {
                    NewProfile(maintenance, "H71", null, "2020/01/01");
                    NewProfile(maintenance, "H72", null, "2020/01/01");
                    Pick(maintenance, Elements(maintenance).RecordID);
                    shown = Label(maintenance);
                });
                // The next start of the client, as the program makes it for the signed-in user.
                started = new cCoreController();
                started.Initialize(true, eLogInType.WinRecs, false, eDataSource.MSSQL, "localhost", Database, 2L);
            }
            finally
            {
                window.Dispose();
                string id = "(select recordid from hosp_lookup where usercode in ('H71', 'H72'))";
                Scalar("delete from hosp_interchange where recordid in " + id + "; delete from hosp_elements where recordid in " + id +
                    "; delete from hosp_message where recordid in " + id + "; delete from hosp_lookup where usercode in ('H71', 'H72')");
            }

            Assert.Equal("H72: Test H72", shown);
            IProfileCDKey licence = started.CoreControlDetail.Profile.ProfileCDKey;
            Assert.All(Enum.GetValues(typeof(eModuleID)).Cast<eModuleID>(), m => Assert.Equal(eCDKeyPermission.NONE, licence[m]));
            Assert.Equal(eCDKeyPermission.NONE, licence.EditEngine);
        }

        [Fact]
        public void LookUp_AModuleNode_ListsTheModulesLookUpFields()
        {
            fWinRecs window = Window();
            string[] fields = null;
            Open(Item(window.mnuMaintenance, eMaintenanceWorkType.LookUp), maintenance =>
            {
                Xceed.SmartUI.Controls.TreeView.Node dad = Nodes(All(maintenance).OfType<SmartTreeView>().Single().Items).OfType<Xceed.SmartUI.Controls.TreeView.Node>()
                    .Single(n => n.Tag is eMaintenanceWorkAreaType && (eMaintenanceWorkAreaType)n.Tag == eMaintenanceWorkAreaType.CtrlFileDAD);
                dad.Expanded = true;
                fields = dad.Items.Cast<SmartItem>().Select(i => i.Text).ToArray();
            });
            window.Dispose();

            // The DAD fields the signed-in user's role (without one, the user's own) sees whose look-up is maintained (FLD_Fields, FLD_UsersFields).
            long expected = Convert.ToInt64(Scalar(
                "select count(*) from fld_fields f join fld_usersfields u on f.fieldid = u.fieldid join user_profile p on u.userid = (case when p.roleid > 0 then p.roleid else p.recordid end) " +
                "where p.recordid = 2 and u.appid = 10000 and coalesce(f.lookupignoremaint, 0) = 0 and f.accesslevel <> 3 and f.maindatatype = 5 " +
                "and (f.lookupid > 1000 or f.lookupworkareatype > 0)"));
            Assert.Contains("Gender", fields);
            Assert.Equal(expected, fields.Length);
        }

        /// <summary>Keys typed into the visible box of the input (each key down, then its character), as the message loop hands them on.</summary>
        internal static void TypeIn(Control input, string text)
        {
            TextBoxBase box = All(input).OfType<TextBoxBase>().Single(t => t.Visible);
            foreach (char c in text) { LookUpCodesAndInstitutionTests.Send(box, 0x100, char.ToUpper(c)); LookUpCodesAndInstitutionTests.Send(box, 0x102, c); }
        }

        /// <summary>A click into the visible box of the input, at its right end (past the text), as the message loop hands it on.</summary>
        private static void ClickIn(Control input)
        {
            TextBoxBase box = All(input).OfType<TextBoxBase>().Single(t => t.Visible);
            int at = box.Height / 2 << 16 | box.Width - 3;
            System.Threading.Thread.Sleep(SystemInformation.DoubleClickTime + 50); // a click of its own, not a double click with the box's last one
            LookUpCodesAndInstitutionTests.Send(box, 0x201, 1, at); // WM_LBUTTONDOWN, WM_LBUTTONUP
            LookUpCodesAndInstitutionTests.Send(box, 0x202, 0, at);
        }

        /// <summary>New [F5], a row as the user types it (display code, description, valid dates each after a click into its box), Save [F7] pressed in the description.</summary>
        private static void TypeRow(fMaintenance maintenance, string code, string description, string validFrom)
        {
            LookUpCodesAndInstitutionTests.Send(All(maintenance).OfType<SmartTreeView>().Single(), 0x100, (int)Keys.F5);
            TypeIn(Input(maintenance, "mibUserDisplayCode"), code);
            TypeIn(Input(maintenance, "mibUserDescription"), description);
            ClickIn(Input(maintenance, "mibValidFrom"));
            TypeIn(Input(maintenance, "mibValidFrom"), validFrom);
            ClickIn(Input(maintenance, "mibValidTo"));
            TypeIn(Input(maintenance, "mibValidTo"), "21991231");
            LookUpCodesAndInstitutionTests.Send(All(Input(maintenance, "mibUserDescription")).OfType<TextBoxBase>().Single(t => t.Visible), 0x100, (int)Keys.F7);
        }

        [Fact]
        public void LookUpPresComplaintAndRehabClientGroup_OpenTheirPages_AndARowTypedIsSavedWithF7()
        {
            const string Clear = "delete from {0}_interchange where recordid in (select recordid from {1} where usercode like 'ZQ%'); delete from {1} where usercode like 'ZQ%'; ";
            Scalar(string.Format(Clear, "lu_edpresentingcomplaint", "lu_edpresentingcomplaints") + string.Format(Clear, "lu_rehab_client_group", "lu_rehab_client_group"));
            fWinRecs window = Window();
            string[] pages = new string[2], listed = null, refused = null;
            string shown = null;
            Open(Item(window.mnuMaintenance, eMaintenanceWorkType.LookUp), maintenance =>
            {
                // Look Up > General > Pres Complaint: two complaints saved one after the other (the second one's dates typed into the
                // boxes New cleared), the first found again, one with an empty valid from date refused.
                Node(maintenance, eMaintenanceWorkAreaType.LookUpPresComplaint);
                pages[0] = All(maintenance).OfType<MaintenanceWorkAreaUserControl>().Single(c => c.Visible).GetType().Name;
                TypeRow(maintenance, "ZQ1", "Chest pain test", "20240101");
                long key = Elements(maintenance).RecordID;
                TypeRow(maintenance, "ZQ4", "Back pain test", "20240101");
                listed = Elements(maintenance).GetQuerySearch().Query().Tables[0].Select().Select(r => r["UserCode"] + " " + r["UserDescription"]).ToArray();
                Pick(maintenance, key);
                shown = Input(maintenance, "mibUserDescription").InputText;
                TypeRow(maintenance, "ZQ2", "No date test", "");
                refused = Messages(maintenance);
                Tool(maintenance, "tbCancel");
                // Look Up > General > Rehab Client Group.
                Node(maintenance, eMaintenanceWorkAreaType.LookUpBasicOptionVALREFEN);
                pages[1] = All(maintenance).OfType<MaintenanceWorkAreaUserControl>().Single(c => c.Visible).GetType().Name;
                TypeRow(maintenance, "ZQ3", "Client group test", "20240101");
            });
            window.Dispose();

            Assert.Equal(new[] { "MaintLookUpPresentComplaint", "MaintLookUpRehabClientGroup" }, pages);
            Assert.Contains("ZQ1 Chest pain test", listed);
            Assert.Equal("Chest pain test", shown);
            Assert.Contains("Valid From Date must not be blank and must be a valid date", refused);
            Assert.Equal("ZQ1 ZQ1 Chest pain test; ZQ4 ZQ4 Back pain test", Scalar("select string_agg(usercode || ' ' || validatecode || ' ' || userdescription, '; ' order by usercode) from lu_edpresentingcomplaints where usercode like 'ZQ%'"));
            Assert.Equal("ZQ3 Client group test", Scalar("select string_agg(usercode || ' ' || userdescription, '; ') from lu_rehab_client_group where usercode like 'ZQ%'"));
            Scalar(string.Format(Clear, "lu_edpresentingcomplaint", "lu_edpresentingcomplaints") + string.Format(Clear, "lu_rehab_client_group", "lu_rehab_client_group"));
        }

        [Fact]
        public void LookUpMIS_ASitesCodeOfTheEmergencyFunctionalCentre_TakesAmCareGroupED()
        {
            const string Clear = "delete from lu_miscode_interchange where recordid in (select recordid from lu_miscodes where usercode = '7131099'); delete from lu_miscodes where usercode = '7131099'";
            Scalar(Clear);
            fWinRecs window = Window();
            string[] shown = null;
            object saved;
            try
            {
                // Look Up > MIS, New (F5): the site's code 7131099 of the emergency functional centre 71310 (its validation code follows it
                // as it is typed), its description and dates typed, saved (F7), then read again.
                Open(Item(window.mnuMaintenance, eMaintenanceWorkType.LookUp), maintenance =>
                {
                    Node(maintenance, eMaintenanceWorkAreaType.LookUpMISCodes);
                    LookUpCodesAndInstitutionTests.Send(All(maintenance).OfType<SmartTreeView>().Single(), 0x100, (int)Keys.F5);
                    TypeIn(Input(maintenance, "mibUserDisplayCode"), "7131099");
                    TypeIn(Input(maintenance, "mibUserDescription"), "Emergency fast track");
                    ClickIn(Input(maintenance, "mibValidFrom"));
                    TypeIn(Input(maintenance, "mibValidFrom"), "20240101");
                    ClickIn(Input(maintenance, "mibValidTo"));
                    TypeIn(Input(maintenance, "mibValidTo"), "21991231");
                    LookUpCodesAndInstitutionTests.Send(All(Input(maintenance, "mibUserDescription")).OfType<TextBoxBase>().Single(t => t.Visible), 0x100, (int)Keys.F7);
                    Pick(maintenance, Elements(maintenance).RecordID);
                    shown = new[] { Input(maintenance, "mibAmCareType").DisplayText, Input(maintenance, "mibAmCareGroup").DisplayText };
                });
                saved = Scalar("select validatecode || ' ' || amcaretypecode || ' ' || amcaregroup from lu_miscodes where usercode = '7131099'");
            }
            finally
            {
                window.Dispose();
                Scalar(Clear);
            }

            Assert.Equal(new[] { "E - Emergency", "ED - Emergency" }, shown);
            Assert.Equal("7131099 E ED", saved);
        }
    }
}
