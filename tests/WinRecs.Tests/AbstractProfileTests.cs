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
    /// a NACRS profile's (71310, problem J189) in a NACRS visit's.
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
            ToolsMenuTests.Open(ToolsMenuTests.Tool(window, eMaintenanceWorkType.AbstractProfile), form =>
            {
                if (!(form is fAbstractProfile)) { return; }
                IModule profile = Choose(form, eModuleType.DAD);
                Button save = NewProfile(form, controller, profile, screen, FieldKeysDAD.DiagnosisCode, FieldKeysDAD.DiagnosisType, FieldKeysDAD.MISCode, "71310", "A57 Pneumonia");
                saveShown = form.ClientRectangle.Contains(form.RectangleToClient(save.RectangleToScreen(save.ClientRectangle))); // the window opens showing its whole control
                save.PerformClick();
                profileKey = profile.ModuleDataAccess.RecordKey;
                TextBox name = ToolsMenuTests.All(form).OfType<TextBox>().Single();
                Action f7 = () => // F7 pressed in the name box, as the message loop hands it on
                {
                    Message key = Message.Create(name.Handle, 0x100, (IntPtr)Keys.F7, IntPtr.Zero);
                    if (!name.PreProcessMessage(ref key)) { typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(name, new object[] { key }); }
                };
                Profiles(form).ContextMenuStrip.Items[0].PerformClick(); // New, a second profile, saved with F7 in the name box
                name.Text = "A57 Second";
                f7();
                seconds = Profiles(form).Items.Cast<ListViewItem>().Count(i => i.Text == "A57 Second");
                Profiles(form).ContextMenuStrip.Items[0].PerformClick(); // New, saved with no name, by the button and by F7
                save.PerformClick();
                f7();
            });
            string[] listed = null;
            string diagnosis = null, kept = null;
            ToolsMenuTests.Open(ToolsMenuTests.Tool(window, eMaintenanceWorkType.AbstractProfile), form =>
            {
                if (!(form is fAbstractProfile)) { return; }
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
                Answer = "OK";
                kept = profile.ModuleDataAccess.RecordKey + " " + profile.GetFieldElement(FieldKeysDAD.RegisterNumber)[eFieldValueKey.Input];
            });

            Assert.Equal(new[] { "This record cannot be saved because the profile name is system required and has not been entered",
                "This record cannot be saved because the profile name is system required and has not been entered", "Record has been changed. Would you like to save the changes?",
                "Record has been changed. Would you like to save the changes?", "This record cannot be saved because the profile name is system required and has not been entered" }, Shown);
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
        public void AbstractProfile_SdsProfileSaved_IsListedInAnSdsVisitsProfileRecordList_WithItsVisitMis()
        {
            Sql("insert into user_elements values (2, 'RecordProfileSDS', 'Y')"); // the user's SDS option "Record Profile" on
            fWinRecs window = SignedInWindow(out ICoreController controller);
            var screen = new Form();
            ToolsMenuTests.Open(ToolsMenuTests.Tool(window, eMaintenanceWorkType.AbstractProfile), form =>
            {
                if (!(form is fAbstractProfile)) { return; }
                IModule profile = Choose(form, eModuleType.SDS);
                NewProfile(form, controller, profile, screen, FieldKeysSDS.DiagnosisCode, FieldKeysSDS.DiagnosisType, FieldKeysSDS.MISCode, "71360", "A57 Day Surgery").PerformClick();
                profileKey = profile.ModuleDataAccess.RecordKey;
            });
            NewChart(window, controller, "A57SDS");
            IModule sds = OpenFromModulesMenu(window, controller, eModuleID.CurrentSDS);
            WithFind(controller, "A57SDS", window.mnuActionsNew, PickTheChart);
            Assert.Contains(profileKey + " A57 Day Surgery 71360- Surgical Day Care J189- Pneumonia, unspecified", ProfileRecordList(controller, sds, "FK20013", "FK20012"));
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

        private long profileKey;

        public void Dispose() => Answering.Stop();
    }
}
