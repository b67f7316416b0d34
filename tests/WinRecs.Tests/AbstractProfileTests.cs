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
    /// whose list shows the MIS code typed in the profile's record grid (71310, kept as its LU_MISCodes key) as its Visit MIS.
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
                Profiles(form).ContextMenuStrip.Items[0].PerformClick(); // New
                Type(profile, FieldKeysDAD.DiagnosisCode, "J189");
                Type(profile, FieldKeysDAD.DiagnosisType, "M");
                InputGrid grid = ModuleWindowTests.GridBehindItsKey(); // the MIS code typed in the profile's record grid, behind its key
                grid.Build(controller, profile, 0, 1);
                screen.Controls.Add(grid);
                screen.Show();
                cFieldNavigate.Move(profile.Fields, profile.Fields[FieldKeysDAD.MISCode], 0, 1);
                ModuleWindowTests.Keys(grid, "71310\r");
                ToolsMenuTests.All(form).OfType<TextBox>().Single().Text = "A57 Pneumonia";
                Button save = ToolsMenuTests.All(form).OfType<Button>().Single(b => b.Text == "Save [F7]");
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
            SmartItem profileItem = cModuleSpecifiMenuFactory.Create(controller, dad).GetMenuBar().Items.Cast<SmartItem>().SelectMany(m => m.Items.Cast<SmartItem>())
                .Single(m => m.Text == controller.CoreControlDetail.StringResource[eStringResourceMenus.ProfileRecord]);
            Assert.True(profileItem.Visible);
            Exception stop = Record.Exception(() => profileItem.PerformClick());
            Assert.IsType<LicenseException>(stop as LicenseException ?? stop?.InnerException);
            var profiles = cFetchRecordProfile.Execute(controller, eModuleType.DAD,
                long.Parse("0" + dad.GetFieldElement("FK10013").SystemValue), long.Parse("0" + dad.GetFieldElement("FK10012").SystemValue)).Tables[0].Select().Select(r => Convert.ToInt64(r[0]) + " " + r[4] + " " + r[5]);
            Assert.Contains(profileKey + " A57 Pneumonia 71310- Emergency", profiles); // its Visit MIS
            new cAutoCodeVisit(dad).Execute(profileKey);
            Shown.Clear();
            window.mnuActionsSave.PerformClick();
            long recordKey = dad.ModuleDataAccess.RecordKey;
            Assert.Empty(Shown);
            Assert.Equal(Scalar($"select diagnosiscode from dad_diagnosis where recordid = {profileKey}"), Scalar($"select diagnosiscode from dad_diagnosis where recordid = {recordKey}"));
            screen.Dispose();
            window.Dispose();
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
