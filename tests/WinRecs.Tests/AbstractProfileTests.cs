using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;
using LORLANIX.Utility;
using LORLANIX.WinRecs;
using Xceed.SmartUI;
using System.ComponentModel;
using Xunit;
using static WinRecs.Tests.RecordSaveTests;

namespace WinRecs.Tests
{
    /// <summary>
    /// Tools > Abstract Profile behind the licence check: a DAD profile made with the list's New, its values and name typed and
    /// saved (by Save [F7], or by F7 in the name box), is listed when the window opens again (a change to it is saved by answering Yes
    /// when another is picked, and stays when that save is refused), and codes a new DAD abstract from the abstract's Auto Code > Profile,
    /// whose list shows the MIS code typed in the profile's record grid (71310, kept as its LU_MISCodes key; typed after a click on its row)
    /// as its Visit MIS and the main diagnosis (J189) as its Main Diagnosis; an SDS profile's (71360) is shown so in an SDS abstract's list,
    /// and codes the visit's intervention with its status and location; a NACRS profile's (71310, problem J189) in a NACRS visit's. A changed
    /// profile is asked about when the window closes (Escape).
    /// </summary>
    public class AbstractProfileTests : IDisposable
    {
        [Fact]
        public void AbstractProfile_SavesADadProfile_ListsIt_AndCodesANewAbstractFromIt()
        {
            // The user's DAD option "Record Profile" on, as Options > User Profile keeps it.
            Sql("insert into user_elements values (2, 'RecordProfileDAD', 'Y')");
            fWinRecs window = SignedInWindow(out ICoreController controller);
            Shown.Clear();
            int seconds = 0;
            bool saveShown = false;
            var screen = new Form();
            InProfileWindow(window, form =>
            {
                IModule profile = Choose(form, eModuleType.DAD);
                Button save = NewProfile(form, controller, profile, screen, FieldKeysDAD.DiagnosisCode, FieldKeysDAD.DiagnosisType, FieldKeysDAD.MISCode, "71310", "A57 Pneumonia");
                saveShown = form.ClientRectangle.Contains(form.RectangleToClient(save.RectangleToScreen(save.ClientRectangle))); // the window opens showing its whole control
                save.PerformClick();
                profileKey = profile.ModuleDataAccess.RecordKey;
                TextBox name = ToolsMenuTests.All(form).OfType<TextBox>().Single();
                Action f7 = () => LookUpCodesAndInstitutionTests.Send(name, 0x100, (int)Keys.F7);
                Profiles(form).ContextMenuStrip.Items[0].PerformClick(); // New, a second profile, saved with F7 in the name box
                name.Text = "A57 Second";
                f7();
                seconds = Profiles(form).Items.Cast<ListViewItem>().Count(i => i.Text == "A57 Second");
                Profiles(form).ContextMenuStrip.Items[0].PerformClick(); // New, saved with no name, by the button and by F7
                save.PerformClick();
                f7();
                Answer = "No"; // the window's close asks about the nameless new profile: No
            });
            string[] listed = null;
            string diagnosis = null, kept = null;
            InProfileWindow(window, form =>
            {
                IModule profile = Choose(form, eModuleType.DAD);
                listed = Profiles(form).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                Profiles(form).Items[1].Selected = true;
                Profiles(form).Items[0].Selected = true; // picked one after the other: no prompt
                diagnosis = profile.GetFieldElement(FieldKeysDAD.DiagnosisCode)[eFieldValueKey.Input];
                Type(profile, FieldKeysDAD.RegisterNumber, "123456");
                Answer = "Yes";
                Profiles(form).Items[1].Selected = true; // a changed profile prompts, Yes saves it as Save [F7] does
                Answer = "OK";
                Profiles(form).Items[0].Selected = true; // the saved one picked again: no prompt
                Type(profile, FieldKeysDAD.RegisterNumber, "654321");
                ToolsMenuTests.All(form).OfType<TextBox>().Single().Text = "";
                Answer = "Yes";
                Profiles(form).Items[1].Selected = true; // Yes's save refused (no name): the changed profile stays
                Answer = "No"; // and the window's close asks about it: No
                kept = profile.ModuleDataAccess.RecordKey + " " + profile.GetFieldElement(FieldKeysDAD.RegisterNumber)[eFieldValueKey.Input];
            });

            Assert.Equal(new[] { "This record cannot be saved because the profile name is system required and has not been entered",
                "This record cannot be saved because the profile name is system required and has not been entered",
                "Record has been changed. Would you like to save the changes?", "Record has been changed. Would you like to save the changes?", "Record has been changed. Would you like to save the changes?",
                "This record cannot be saved because the profile name is system required and has not been entered", "Record has been changed. Would you like to save the changes?" }, Shown);
            Assert.Equal(profileKey + " 654321", kept);
            Assert.Equal("1 A57 Pneumonia 123456", Scalar($"select r.isprofile || ' ' || p.profilename || ' ' || v.registernumber from vh_record r join vh_profile p on p.recordid = r.recordid " +
                $"join vh_visit v on v.recordid = r.recordid where r.recordid = {profileKey}"));
            Assert.Equal(new[] { "A57 Pneumonia", "A57 Second" }, listed);
            Assert.Equal(1, seconds);
            Assert.True(saveShown);
            Assert.Equal("J189", diagnosis);

            // A new abstract for a chart: its menu's Auto Code > Profile stops at the record profile list's licence key (refused
            // by design); behind it the list holds the profile, and the picked profile codes the abstract, which then saves.
            NewChart(window, controller, "A57PROF");
            IModule dad = OpenFromModulesMenu(window, controller, eModuleID.CurrentDAD);
            WithFind(controller, "A57PROF", window.mnuActionsNew, PickTheChart);
            for (int i = 0; i < CompleteDad.Length; i += 2) { if (CompleteDad[i] != FieldKeysDAD.DiagnosisCode) { Type(dad, CompleteDad[i], CompleteDad[i + 1]); } }
            Assert.Contains(profileKey + " A57 Pneumonia 71310- Emergency J189- Pneumonia, unspecified", ProfileRecordList(controller, dad, "FK10013", "FK10012")); // its Visit MIS and Main Diagnosis
            new cAutoCodeVisit(dad).Execute(profileKey);
            Shown.Clear();
            window.mnuActionsSave.PerformClick();
            long recordKey = dad.ModuleDataAccess.RecordKey;
            Assert.Empty(Shown);
            Assert.Equal(Scalar($"select diagnosiscode from dad_diagnosis where recordid = {profileKey}"), Scalar($"select diagnosiscode from dad_diagnosis where recordid = {recordKey}"));
            screen.Dispose();
            window.Dispose();
        }

        [Fact]
        public void AbstractProfile_SdsProfileSaved_IsListedInAnSdsVisitsProfileRecordList_AndCodesTheVisitsInterventionWithItsStatusAndLocation()
        {
            Sql("insert into user_elements values (2, 'RecordProfileSDS', 'Y')"); // the user's SDS option "Record Profile" on
            fWinRecs window = SignedInWindow(out ICoreController controller);
            var screen = new Form();
            ToolsMenuTests.Open(ToolsMenuTests.Tool(window, eMaintenanceWorkType.AbstractProfile), form =>
            {
                if (!(form is fAbstractProfile)) { return; }
                IModule profile = Choose(form, eModuleType.SDS);
                Button save = NewProfile(form, controller, profile, screen, FieldKeysSDS.DiagnosisCode, FieldKeysSDS.DiagnosisType, FieldKeysSDS.MISCode, "71360", "A57 Day Surgery");
                for (int i = 0; i < Intervention.Length; i += 2) { Type(profile, Intervention[i], Intervention[i + 1]); }
                save.PerformClick();
                profileKey = profile.ModuleDataAccess.RecordKey;
            });
            NewChart(window, controller, "A57SDS");
            IModule sds = OpenFromModulesMenu(window, controller, eModuleID.CurrentSDS);
            WithFind(controller, "A57SDS", window.mnuActionsNew, PickTheChart);
            Assert.Contains(profileKey + " A57 Day Surgery 71360- Surgical Day Care J189- Pneumonia, unspecified", ProfileRecordList(controller, sds, "FK20013", "FK20012"));
            string[] typed = RecordComputedValuesTests.CompleteSds.Concat(new[] { FieldKeysSDS.BirthDate, "1950/05/05", FieldKeysSDS.AdmissionDate, "2026/03/30",
                FieldKeysSDS.AdmissionTime, "0800", FieldKeysSDS.DischargeDate, "2026/03/30", FieldKeysSDS.DischargeTime, "1045" }).ToArray();
            for (int i = 0; i < typed.Length; i += 2) { if (typed[i] != FieldKeysSDS.DiagnosisCode && typed[i] != FieldKeysSDS.InterventionCode) { Type(sds, typed[i], typed[i + 1]); } }
            new cAutoCodeVisit(sds).Execute(profileKey); // the list's double click, behind its key
            Assert.Equal("1VA53LAPN R L", string.Join(" ", Enumerable.Range(0, 3).Select(i => sds.Fields[Intervention[2 * i]].FieldElements[1][eFieldValueKey.Display])));
            window.mnuActionsSave.PerformClick(); // saved with them, as the profile's (sds_intervention code, status, location)
            Assert.Equal("3620001 3620101 3620202", Scalar($"select concat_ws(' ', code, statusattribute, locationattribute) from sds_intervention where recordid = {sds.ModuleDataAccess.RecordKey}"));
            screen.Dispose();
            window.Dispose();
        }

        [Fact]
        public void AbstractProfile_ChangedProfileClosedByEscape_AsksToSave_NoKeepsTheOldValue_YesSavesIt_ANamelessYesStaysOpen()
        {
            fWinRecs window = SignedInWindow(out ICoreController controller);
            var screen = new Form();
            string register = "select registernumber from vh_visit where recordid = ";
            bool closedByNo = false, openAfterNamelessYes = false, closedByYes = false;
            InProfileWindow(window, form =>
            {
                IModule profile = Choose(form, eModuleType.DAD);
                NewProfile(form, controller, profile, screen, FieldKeysDAD.DiagnosisCode, FieldKeysDAD.DiagnosisType, FieldKeysDAD.MISCode, "71310", "A131 Close").PerformClick();
                profileKey = profile.ModuleDataAccess.RecordKey;
                Profiles(form).Items[0].Selected = true; // the saved profile picked in the list, changed, Escape: No
                Type(profile, FieldKeysDAD.RegisterNumber, "111111");
                Answer = "No";
                LookUpCodesAndInstitutionTests.Send(ToolsMenuTests.All(form).OfType<TextBox>().Single(), 0x100, (int)Keys.Escape);
                closedByNo = !form.Visible;
            });
            string afterNo = Scalar(register + profileKey);
            InProfileWindow(window, form =>
            {
                IModule profile = Choose(form, eModuleType.DAD);
                TextBox name = ToolsMenuTests.All(form).OfType<TextBox>().Single();
                Profiles(form).Items[0].Selected = true; // picked, changed, its name rubbed out, Escape: Yes (refused)
                Type(profile, FieldKeysDAD.RegisterNumber, "222222");
                name.Text = "";
                Answer = "Yes";
                LookUpCodesAndInstitutionTests.Send(name, 0x100, (int)Keys.Escape);
                openAfterNamelessYes = form.Visible;
                name.Text = "A131 Close"; // named again, changed, Escape: Yes
                Type(profile, FieldKeysDAD.RegisterNumber, "333333");
                LookUpCodesAndInstitutionTests.Send(name, 0x100, (int)Keys.Escape);
                closedByYes = !form.Visible;
            });

            Assert.Equal(new[] { "Record has been changed. Would you like to save the changes?", "Record has been changed. Would you like to save the changes?",
                "This record cannot be saved because the profile name is system required and has not been entered", "Record has been changed. Would you like to save the changes?" }, Shown);
            Assert.Equal(new[] { "", "333333" }, new[] { afterNo, Scalar(register + profileKey) }); // kept after No, saved after Yes
            Assert.True(closedByNo && openAfterNamelessYes && closedByYes);
            screen.Dispose();
            window.Dispose();
        }

        [Fact]
        public void AbstractProfile_NacrsProfileSaved_IsListedInANacrsVisitsProfileRecordList_WithItsVisitMisAndMainDiagnosis()
        {
            Sql("insert into user_elements values (2, 'RecordProfileNACRS', 'Y')"); // the user's NACRS option "Record Profile" on
            fWinRecs window = SignedInWindow(out ICoreController controller);
            var screen = new Form();
            ToolsMenuTests.Open(ToolsMenuTests.Tool(window, eMaintenanceWorkType.AbstractProfile), form =>
            {
                if (!(form is fAbstractProfile)) { return; }
                IModule profile = Choose(form, eModuleType.NACRS); // CurrentNACRS3 (AppType 30000), the first NACRS module the user may save
                NewProfile(form, controller, profile, screen, FieldKeysNACRS.ProblemCode, FieldKeysNACRS.ProblemType, FieldKeysNACRS.VisitMIS, "71310", "A128 Emergency").PerformClick();
                profileKey = profile.ModuleDataAccess.RecordKey;
            });
            NewChart(window, controller, "A128NAC");
            IModule nacrs = OpenFromModulesMenu(window, controller, eModuleID.CurrentNACRS3);
            WithFind(controller, "A128NAC", window.mnuActionsNew, PickTheChart);
            Assert.Contains(profileKey + " A128 Emergency 71310- Emergency J189- Pneumonia, unspecified", ProfileRecordList(controller, nacrs, "FK30013", "FK30012"));
            screen.Dispose();
            window.Dispose();
        }

        /// <summary>The profile's record grid (behind its key) built as the picked module's window builds it, then New in the profile
        /// list; a main diagnosis J189 typed, the MIS code typed in the grid after a click on its row (the mouse messages of a click
        /// on its value cell; real key messages) and the name; the window's Save [F7] button, not yet clicked.</summary>
        private static Button NewProfile(Form form, ICoreController controller, IModule profile, Form screen, string diagnosisCode, string diagnosisType, string misCode, string mis, string name)
        {
            InputGrid grid = ModuleWindowTests.GridOnScreen(controller, profile, screen);
            grid.Dock = DockStyle.Fill;
            Profiles(form).ContextMenuStrip.Items[0].PerformClick(); // New
            Type(profile, diagnosisCode, "J189");
            Type(profile, diagnosisType, "M");
            ModuleWindowTests.ClickRow(grid, profile.Fields[misCode]);
            ModuleWindowTests.Keys(grid, mis + "\r");
            ToolsMenuTests.All(form).OfType<TextBox>().Single().Text = name;
            return ToolsMenuTests.All(form).OfType<Button>().Single(b => b.Text == "Save [F7]");
        }

        /// <summary>The abstract's Auto Code > Profile Record, clicked: it stops at the record profile list's licence key (refused by
        /// design); behind it the list's rows (record key, profile name, Visit MIS, Main Diagnosis) as its handler fetches them, with the abstract's
        /// hospital and region (none when the fetch fails: its SQL error is logged).</summary>
        private static string[] ProfileRecordList(ICoreController controller, IModule module, string hospital, string region)
        {
            SmartItem profileItem = cModuleSpecifiMenuFactory.Create(controller, module).GetMenuBar().Items.Cast<SmartItem>().SelectMany(m => m.Items.Cast<SmartItem>())
                .Single(m => m.Text == controller.CoreControlDetail.StringResource[eStringResourceMenus.ProfileRecord]);
            Assert.True(profileItem.Visible);
            Exception stop = Record.Exception(() => profileItem.PerformClick());
            Assert.IsType<LicenseException>(stop as LicenseException ?? stop?.InnerException);
            return cFetchRecordProfile.Execute(controller, module.ModuleElement.ModuleType, long.Parse("0" + module.GetFieldElement(hospital, 1).SystemValue),
                long.Parse("0" + module.GetFieldElement(region, 1).SystemValue))?.Tables[0].Select().Select(r => Convert.ToInt64(r[0]) + " " + r[4] + " " + r[5] + " " + r[6]).ToArray() ?? new string[0];
        }

        internal static ListView Profiles(Form form) => ToolsMenuTests.All(form).OfType<AbstractProfileList>().Single().Controls.OfType<ListView>().Single();

        /// <summary>The profile type picked in the window's module list; the profile module it loads, from just behind the licence.</summary>
        internal static IModule Choose(Form form, eModuleType moduleType)
        {
            ComboBox modules = ToolsMenuTests.All(form).OfType<ComboBox>().Single();
            // The profile module is made, its window then stops at the record grid's licence key (refused by design).
            Assert.Throws<System.ComponentModel.LicenseException>(() => modules.SelectedItem = modules.Items.Cast<ComboBoxEx.CBItem>().Single(i => moduleType.Equals(i.Tag)));
            AbstractProfile control = ToolsMenuTests.All(form).OfType<AbstractProfile>().Single();
            return (IModule)typeof(AbstractProfile).GetProperty("Module", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);
        }

        /// <summary>The SDS intervention typed in a profile: a left hip revision, status R, location L.</summary>
        private static readonly string[] Intervention = { FieldKeysSDS.InterventionCode, "1VA53LAPN", FieldKeysSDS.IntervAttributeStatus, "R", FieldKeysSDS.IntervAttributeLocation, "L" };

        /// <summary>Tools > Tool Abstract Profile clicked; whileOpen works in its window, which is then closed (again at each tick while it
        /// stays open). Not ToolsMenuTests.Open, whose timer also ticks in the loops of the window's message boxes and may close the window
        /// while the work is still in it, and the close asks about a changed profile.</summary>
        private static void InProfileWindow(fWinRecs window, Action<Form> whileOpen)
        {
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    Form form = Application.OpenForms.OfType<fAbstractProfile>().FirstOrDefault(f => f.Visible);
                    if (form == null) { return; }
                    timer.Stop();
                    whileOpen?.Invoke(form);
                    whileOpen = null;
                    if (form.Visible) { form.Close(); }
                    timer.Start();
                };
                timer.Start();
                ToolsMenuTests.Tool(window, eMaintenanceWorkType.AbstractProfile).PerformClick();
            }
        }

        private long profileKey;

        public void Dispose()
        {
            Answering.Stop();
            Answer = "OK";
        }
    }
}
