using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.ModuleManagement;
using LORLANIX.WinRecs;
using Xceed.SmartUI;
using Xunit;

namespace WinRecs.Tests
{
    /// <summary>
    /// The main window's Modules menu opens a module for the signed-in user (WINRECS, user 2): its item
    /// runs cModuleCreate, which takes the module from the core controller and adds its tool window
    /// (ModuleToolWindow -> ModuleSubToolWindow -> WinRecsGrid -> InputGrid) to the dock. The test starts
    /// behind the sign-in's licence check (the module operations a granting licence hands on); the
    /// record grid sets its own Xceed licence keys, which are refused by design, so the window stops there.
    /// </summary>
    public class ModuleWindowTests
    {
        private static readonly string Database = Environment.GetEnvironmentVariable("WINRECS_TEST_DB") ?? "winrecs";

        private static IEnumerable<SmartItem> AllItems(IEnumerable items)
        {
            foreach (SmartItem item in items)
            {
                yield return item;
                foreach (SmartItem child in AllItems(item.Items)) { yield return child; }
            }
        }

        [Fact]
        public void ModulesMenu_OpensTheModuleForTheUser_AndItsRecordGridStopsAtItsLicenceKey()
        {
            var controller = new cCoreController();
            controller.Initialize(true, eLogInType.WinRecs, false, eDataSource.MSSQL, "localhost", Database, 2L);
            ICoreControlDetail detail = controller.CoreControlDetail;
            BehindTheLicence.Grant(detail);
            fWinRecs window = new fWinRecs(eLaunchCode.NORMAL, controller);
            window.Show();

            SmartItem patientIndex = AllItems(window.mnuModules.Items).First(i => eModuleID.CentralPatientIndex.Equals(i.Tag));
            SystemException error = Assert.Throws<SystemException>(() => patientIndex.PerformClick());

            Assert.IsType<LicenseException>(error.InnerException);
            Assert.Contains("<XCEED_GRID_LICENSE_KEY>", error.InnerException.Message);
            Assert.False(cDockWindowManager.GetInstance().CheckModuleToolWindow(eModuleType.CPI));
        }

        /// <summary>
        /// A new DAD abstract: Enter on the interventions' title row of the main grid moves into the group, which opens its
        /// occurrence dialog (fMultiple), whose grid stops at its licence key. Behind the keys (the grids as their constructors
        /// build them past the key), the dialog's buttons go through the group: intervention 1 typed, Back on occurrence 1
        /// (stays there), one added and typed, a third added and removed again. The codes are typed in the dialog's grid, which
        /// holds the group's fields (the main grid its title row). The abstract is saved, found again in order and saved again.
        /// </summary>
        [Fact]
        public void OccurrenceDialog_GoesThroughAddsAndRemovesTheInterventions_WhichAreSavedAndFoundAgainInOrder()
        {
            fWinRecs window = RecordSaveTests.SignedInWindow(out ICoreController controller);
            RecordSaveTests.NewChart(window, controller, "A84OCC");
            IModule dad = RecordSaveTests.OpenFromModulesMenu(window, controller, eModuleID.CurrentDAD);
            RecordSaveTests.WithFind(controller, "A84OCC", window.mnuActionsNew, RecordSaveTests.PickTheChart);
            InputGrid grid = GroupDialogBehindItsKey(controller, dad, dad.Fields.GetFieldByFieldID(11301), out fMultiple dialog, out InputGrid main);
            IField opened = grid.Field;
            void Click(string text) => RecordSaveTests.Controls(dialog).OfType<Button>().Single(b => b.Text == text).PerformClick();
            IField code = dad.Fields[FieldKeysDAD.InterventionCode], start = dad.Fields[FieldKeysDAD.IntervEpisodeStartDate];
            var rows = ((InputXceedGrid)grid.Controls[0]).DataRows.Cast<Xceed.Grid.DataRow>();
            Assert.Contains(dad.Fields.GetFieldByFieldID(11301), ((InputXceedGrid)main.Controls[0]).DataRows.Cast<Xceed.Grid.DataRow>().Select(r => r.Tag));
            Assert.All(rows, r => Assert.Equal(opened.FieldDetail.MultipleIndex, ((IField)r.Tag).FieldDetail.MultipleIndex));
            void Type(IField field, string text) => TypeIn(grid, field, text);

            Click("<");
            Type(code, "1VG53LAPN");
            Type(start, "2024/10/02");
            Type(code, "1VA53LAPN"); // the code typed first corrected, once the edits have run on it
            Click("Add");
            Type(code, "1VG53LAPN");
            Type(start, "2024/10/03");
            Click("Add");
            Assert.Equal(3, grid.OccurrenceNumber);
            Click("Remove");
            Click("<");
            Assert.Equal(1, grid.OccurrenceNumber);
            Assert.Equal("1VA53LAPN", rows.Single(r => r.Tag == code).Cells[4].Value);
            Assert.Equal(new[] { "1VA53LAPN", "1VG53LAPN" }, code.FieldElements.Select(e => e[eFieldValueKey.Display]));
            Click("Next");

            // Completed and saved; found again in a new session (Actions > Find) with each group's occurrence 1 first, and saved
            // again unchanged (Actions > Edit, Actions > Save) with nothing refused.
            for (int i = 0; i < RecordSaveTests.CompleteDad.Length; i += 2) { RecordSaveTests.Type(dad, RecordSaveTests.CompleteDad[i], RecordSaveTests.CompleteDad[i + 1]); }
            RecordSaveTests.Shown.Clear();
            window.mnuActionsSave.PerformClick();
            Assert.Empty(RecordSaveTests.Shown);
            window.Dispose();
            window = RecordSaveTests.SignedInWindow(out controller);
            dad = RecordSaveTests.OpenFromModulesMenu(window, controller, eModuleID.CurrentDAD);
            RecordSaveTests.WithFind(controller, "A84OCC", window.mnuActionsFind, RecordSaveTests.PickTheChart, eModuleID.CurrentDAD, FieldKeysDAD.ChartNumber);
            Assert.Equal("J189 M 1VA53LAPN 1VG53LAPN 2024/10/02 2024/10/03", string.Join(" ", dad.GetFieldElement(FieldKeysDAD.DiagnosisCode)[eFieldValueKey.Display], dad.GetFieldElement(FieldKeysDAD.DiagnosisType)[eFieldValueKey.Display],
                dad.GetFieldElement(FieldKeysDAD.InterventionCode)[eFieldValueKey.Display], dad.GetFieldElement(FieldKeysDAD.InterventionCode, 2)[eFieldValueKey.Display],
                dad.GetFieldElement(FieldKeysDAD.IntervEpisodeStartDate)[eFieldValueKey.Display], dad.GetFieldElement(FieldKeysDAD.IntervEpisodeStartDate, 2)[eFieldValueKey.Display]));
            window.mnuActionsEdit.PerformClick();
            window.mnuActionsSave.PerformClick();
            Assert.Empty(RecordSaveTests.Shown);
            Assert.DoesNotContain(dad.Messages, m => m.MessageType == eMessageType.Error);
            window.Dispose();
            RecordSaveTests.Answering.Stop();
        }

        /// <summary>
        /// A new NACRS visit: from the providers the main grid moves into the problems, whose dialog stops at its licence
        /// key and is built behind it as above. Problem 1's code J189 typed in the dialog grid's editor (its type M given), a second
        /// problem added with K358 and type 9; the visit, saved complete, is refused nothing (W12710 checks the problems' clusters)
        /// and is found again with both.
        /// </summary>
        [Fact]
        public void NacrsProblems_TypedInTheGroupDialog_AreSavedAndFoundAgain()
        {
            fWinRecs window = RecordSaveTests.SignedInWindow(out ICoreController controller);
            RecordSaveTests.NewChart(window, controller, "A99NACRS");
            IModule nacrs = RecordSaveTests.OpenFromModulesMenu(window, controller, eModuleID.CurrentNACRS3);
            RecordSaveTests.WithFind(controller, "A99NACRS", window.mnuActionsNew, RecordSaveTests.PickTheChart);
            string[] visit = SubmissionFileTests.Nacrs(FieldKeysNACRS.ReportingFacility, "51003", FieldKeysNACRS.Gender, "F", FieldKeysNACRS.HCNProvince, "ON",
                FieldKeysNACRS.RegistrationDate, "2024/10/03", FieldKeysNACRS.RegistrationTime, "0800");
            for (int i = 0; i < visit.Length; i += 2) { RecordSaveTests.Type(nacrs, visit[i], visit[i + 1]); }
            InputGrid grid = GroupDialogBehindItsKey(controller, nacrs, nacrs.Fields[FieldKeysNACRS.ProviderOccCount], out fMultiple dialog, out _);
            IField code = nacrs.Fields[FieldKeysNACRS.ProblemCode], type = nacrs.Fields[FieldKeysNACRS.ProblemType];
            TypeIn(grid, code, "J189");
            RecordSaveTests.Controls(dialog).OfType<Button>().Single(b => b.Text == "Add").PerformClick();
            TypeIn(grid, code, "K358");
            TypeIn(grid, type, "9");
            RecordSaveTests.Controls(dialog).OfType<Button>().Single(b => b.Text == "Next").PerformClick();
            RecordSaveTests.Shown.Clear();
            RecordSaveTests.Answer = "Yes";
            window.mnuActionsSave.PerformClick();
            RecordSaveTests.Answer = "OK";
            Assert.Equal(new[] { "Is this abstract complete?" }, RecordSaveTests.Shown);
            window.Dispose();

            window = RecordSaveTests.SignedInWindow(out controller);
            nacrs = RecordSaveTests.OpenFromModulesMenu(window, controller, eModuleID.CurrentNACRS3);
            RecordSaveTests.WithFind(controller, "A99NACRS", window.mnuActionsFind, RecordSaveTests.PickTheChart, eModuleID.CurrentNACRS3, FieldKeysNACRS.ChartNumber);
            Assert.Equal("J189 M K358 9", string.Join(" ", new[] { 1, 2 }.SelectMany(o => new[] { code.FieldDetail.FieldKey, type.FieldDetail.FieldKey }.Select(k => nacrs.GetFieldElement(k, o)[eFieldValueKey.Display]))));
            window.Dispose();
            RecordSaveTests.Answering.Stop();
        }

        /// <summary>
        /// A new NACRS visit (Modules > Abstracting > L 1) in the record grid: on its MIS code row, 99999 (no code of Look
        /// Up MIS) typed is refused by its look-up, then 71310 (the shipped emergency functional centre) typed is taken; the visit,
        /// saved, keeps the code's LU_MISCodes key in VH_Visit.MISCode, where the NACRS finds, resets and loads read it.
        /// </summary>
        [Fact]
        public void NacrsMisCode_AnUnknownCodeTypedIsRefused_AndAShippedOneIsSavedAsItsKeyInTheVisit()
        {
            fWinRecs window = RecordSaveTests.SignedInWindow(out ICoreController controller);
            long chartKey = RecordSaveTests.NewChart(window, controller, "A120MIS");
            IModule nacrs = RecordSaveTests.OpenFromModulesMenu(window, controller, eModuleID.CurrentNACRS3);
            RecordSaveTests.WithFind(controller, "A120MIS", window.mnuActionsNew, RecordSaveTests.PickTheChart);
            string[] visit = SubmissionFileTests.Nacrs(FieldKeysNACRS.ReportingFacility, "51003", FieldKeysNACRS.Gender, "F", FieldKeysNACRS.HCNProvince, "ON",
                FieldKeysNACRS.RegistrationDate, "2024/10/03", FieldKeysNACRS.RegistrationTime, "0800");
            for (int i = 0; i < visit.Length; i += 2) { if (visit[i] != FieldKeysNACRS.VisitMIS) { RecordSaveTests.Type(nacrs, visit[i], visit[i + 1]); } }
            var screen = new Form();
            InputGrid grid = GridOnScreen(controller, nacrs, screen);
            cFieldNavigate.Move(nacrs.Fields, nacrs.Fields[FieldKeysNACRS.VisitMIS], 0, 1);
            Keys(grid, "99999\r");
            Assert.Equal(eInputProcessStatus.InvalidSearch, nacrs.GetFieldElement(FieldKeysNACRS.VisitMIS).InputProcessStatus);
            Keys(grid, "\u2192" + new string('\b', 12) + "71310\r");
            Assert.Equal("71310", nacrs.GetFieldElement(FieldKeysNACRS.VisitMIS)[eFieldValueKey.Display]);
            RecordSaveTests.Answer = "Yes";
            window.mnuActionsSave.PerformClick();
            RecordSaveTests.Answer = "OK";
            Assert.Equal(RecordSaveTests.Scalar("select recordid from lu_miscodes where validatecode = '71310'"),
                RecordSaveTests.Scalar($"select v.miscode from vh_record r join vh_visit v on v.recordid = r.recordid where r.patientid = {chartKey}"));
            screen.Dispose();
            window.Dispose();
            RecordSaveTests.Answering.Stop();
        }

        /// <summary>
        /// A new SDS abstract's interventions dialog: 'X' (no technique code) typed on the anaesthetic technique row is refused by its
        /// look-up, then a click on the next row (the out-of-hospital indicator: the mouse messages of a click on its value cell) makes
        /// that row current, in the grid as in the module; the grid paints, then asks for no more painting, and the row takes a typed
        /// Y, which defaults the technique to 0 (the shipped technique codes).
        /// </summary>
        [Fact]
        public void OccurrenceDialog_AfterARefusedValue_AClickOnAnotherRow_MakesItCurrent_AndItTakesATypedValue()
        {
            fWinRecs window = RecordSaveTests.SignedInWindow(out ICoreController controller);
            RecordSaveTests.NewChart(window, controller, "A102RC");
            IModule sds = RecordSaveTests.OpenFromModulesMenu(window, controller, eModuleID.CurrentSDS);
            RecordSaveTests.WithFind(controller, "A102RC", window.mnuActionsNew, RecordSaveTests.PickTheChart);
            InputGrid grid = GroupDialogBehindItsKey(controller, sds, sds.Fields.GetFieldByFieldID(21301), out fMultiple dialog, out _);
            var control = (InputXceedGrid)grid.Controls[0];
            IField technique = sds.Fields[FieldKeysSDS.IntervAnaestheticTechnique], indicator = sds.Fields[FieldKeysSDS.IntervOOHIndicator];
            for (int i = 0; i < 40 && grid.Field != technique; i++) { Keys(grid, "\u2193"); }
            Keys(grid, "X\r");
            Assert.Equal(eInputProcessStatus.InvalidSearch, technique.FieldElements[1].InputProcessStatus);

            Xceed.Grid.DataRow row = ClickRow(grid, indicator);
            Assert.Same(indicator, grid.Field);
            Assert.Same(row, control.CurrentRow);
            int asked = 1;
            control.Invalidated += (s, e) => asked++;
            for (int i = 0; i < 10 && asked > 0; i++) { asked = 0; control.Update(); } // each paint, until one asks for no other
            Assert.Equal(0, asked);
            Keys(grid, "Y\r");
            Assert.Equal("Y", indicator.FieldElements[1][eFieldValueKey.Display]);
            Assert.Equal("0", technique.FieldElements[1][eFieldValueKey.Display]);
            dialog.Dispose();
            window.Dispose();
            RecordSaveTests.Answering.Stop();
        }

        /// <summary>
        /// F2 on a new DAD abstract's gender row opens its look-up window (fLookUpFindResults); a row clicked there (the mouse
        /// messages of a click on its grid) and Enter put the row's code in the field and close the window.
        /// </summary>
        [Fact]
        public void LookUpWindow_ARowPickedByAClick_PutsItsCodeInTheField()
        {
            fWinRecs window = RecordSaveTests.SignedInWindow(out ICoreController controller);
            RecordSaveTests.NewChart(window, controller, "A91LU");
            IModule dad = RecordSaveTests.OpenFromModulesMenu(window, controller, eModuleID.CurrentDAD);
            RecordSaveTests.WithFind(controller, "A91LU", window.mnuActionsNew, RecordSaveTests.PickTheChart);
            var screen = new Form();
            InputGrid grid = GridOnScreen(controller, dad, screen);
            cFieldNavigate.Move(dad.Fields, dad.Fields[FieldKeysDAD.Gender], 0, 1);
            var pick = new System.Windows.Forms.Timer { Interval = 100 };
            pick.Tick += (s, e) =>
            {
                fLookUpFindResults lookUp = Application.OpenForms.OfType<fLookUpFindResults>().SingleOrDefault();
                if (lookUp == null) { return; }
                pick.Stop();
                var rows = RecordSaveTests.Controls(lookUp).OfType<Xceed.Grid.GridControl>().Single();
                Point at = rows.DataRows.Cast<Xceed.Grid.DataRow>().Single(r => "M".Equals(r.Cells[1].Value)).Cells[2].ClientPointToGrid(new Point(3, 3));
                LookUpCodesAndInstitutionTests.Send(rows, 0x201, 1, (at.Y << 16) | at.X); // WM_LBUTTONDOWN, WM_LBUTTONUP
                LookUpCodesAndInstitutionTests.Send(rows, 0x202, 0, (at.Y << 16) | at.X);
                LookUpCodesAndInstitutionTests.Send(rows, 0x100, (int)System.Windows.Forms.Keys.Enter, 0);
            };
            pick.Start();
            var box = (Control)typeof(InputGrid).GetProperty("FieldInputBox1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(grid);
            LookUpCodesAndInstitutionTests.Send(box.Controls.OfType<TextBox>().Single(), 0x100, (int)System.Windows.Forms.Keys.F2, 0);
            Assert.Equal("M", dad.GetFieldElement(FieldKeysDAD.Gender)[eFieldValueKey.Display]);
            Assert.Empty(Application.OpenForms.OfType<fLookUpFindResults>());
            screen.Dispose();
            window.Dispose();
            RecordSaveTests.Answering.Stop();
        }

        /// <summary>The main grid moved on from the given field into a group: its occurrence dialog (fMultiple) stops at its licence key,
        /// and is built behind it (the grids as their constructors build them past the key) on the group's fields and shown.</summary>
        private static InputGrid GroupDialogBehindItsKey(ICoreController controller, IModule module, IField from, out fMultiple dialog, out InputGrid main)
        {
            IField opened = null;
            module.UpdateSelected += (field, element, next, cancel) => opened = field;
            main = GridBehindItsKey();
            main.Build(controller, module, 0, 1);
            LicenseException stop = Assert.Throws<LicenseException>(() => cFieldNavigate.NextAccessible(module.Fields, from, 0, 1));
            Assert.Contains("fMultiple", stop.StackTrace);

            var form = dialog = (fMultiple)FormatterServices.GetUninitializedObject(typeof(fMultiple));
            var again = Assert.Throws<TargetInvocationException>(() => typeof(fMultiple).GetConstructors()[0].Invoke(form, new object[] { controller, module, opened, 1 }));
            Assert.IsType<LicenseException>(again.InnerException);
            InputGrid grid = GridBehindItsKey();
            typeof(fMultiple).GetField("inputGrid", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(dialog, grid);
            grid.Build(controller, module, opened.FieldDetail.MultipleIndex, 1);
            grid.Dock = DockStyle.Fill;
            dialog.Controls.Add(grid);
            dialog.Show();
            Assert.Same(opened, grid.Field);
            return grid;
        }

        /// <summary>As a user does: Up or Down to the field's row, End, what was there rubbed out, the text typed in its editor, Enter.</summary>
        private static void TypeIn(InputGrid grid, IField field, string text)
        {
            for (int i = 0; i < 40 && grid.Field != field; i++) { Keys(grid, grid.Field.FieldDetail.FieldID < field.FieldDetail.FieldID ? "\u2193" : "\u2191"); }
            Assert.Same(field, grid.Field);
            Keys(grid, "\u2192" + new string('\b', 12) + text + "\r");
        }

        /// <summary>
        /// A new DAD abstract in the record grid: entry code S typed greys the register number (its value cleared), and the
        /// pounds weight is grey; keys typed on either are not taken.
        /// </summary>
        [Fact]
        public void EntryCodeS_GreysTheRegisterNumber_AndThePoundsWeightTakesNoKey()
        {
            fWinRecs window = RecordSaveTests.SignedInWindow(out ICoreController controller);
            RecordSaveTests.NewChart(window, controller, "A99GREY");
            IModule dad = RecordSaveTests.OpenFromModulesMenu(window, controller, eModuleID.CurrentDAD);
            RecordSaveTests.WithFind(controller, "A99GREY", window.mnuActionsNew, RecordSaveTests.PickTheChart);
            var screen = new Form();
            InputGrid grid = GridOnScreen(controller, dad, screen);
            foreach (var (key, text) in new[] { (FieldKeysDAD.RegisterNumber, "123456"), (FieldKeysDAD.EntryCode, "S"), (FieldKeysDAD.RegisterNumber, "999"), (FieldKeysDAD.Weight, "150") })
            {
                cFieldNavigate.Move(dad.Fields, dad.Fields[key], 0, 1);
                Keys(grid, text + "\r");
            }
            var rows = ((InputXceedGrid)grid.Controls[0]).DataRows.Cast<Xceed.Grid.DataRow>();
            Assert.All(new[] { FieldKeysDAD.RegisterNumber, FieldKeysDAD.Weight }, key => Assert.Equal("Disable  LightGray",
                dad.GetFieldElement(key).FieldEnabled + " " + dad.GetFieldElement(key)[eFieldValueKey.Display] + " " + rows.Single(r => r.Tag == dad.Fields[key]).Cells[4].BackColor.Name));
            screen.Dispose();
            window.Dispose();
            RecordSaveTests.Answering.Stop();
        }

        /// <summary>Keys as the keyboard sends them (key down, its character, key up) through the message path of the grid's open
        /// editor, taken again for each key: arrows (U+2190-2193 as Left, Up, Right for End, Down), Enter, Backspace and text.</summary>
        internal static void Keys(InputGrid grid, string keys)
        {
            foreach (char key in keys)
            {
                var box = ((Control)typeof(InputGrid).GetProperty("FieldInputBox1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(grid)).Controls.OfType<TextBox>().Single();
                var code = key == '\u2192' ? System.Windows.Forms.Keys.End : key >= '\u2190' ? (System.Windows.Forms.Keys)(key - '\u2190' + 37) : key == '/' ? System.Windows.Forms.Keys.OemQuestion : (System.Windows.Forms.Keys)char.ToUpper(key);
                foreach (int message in key >= '\u2190' ? new[] { 0x100, 0x101 } : new[] { 0x100, 0x102, 0x101 })
                {
                    var m = Message.Create(box.Handle, message, (IntPtr)(message == 0x102 ? key : (int)code), IntPtr.Zero);
                    typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { m });
                }
            }
        }

        /// <summary>The field's row in the grid scrolled into view and clicked: the mouse messages of a click on its value cell.</summary>
        internal static Xceed.Grid.DataRow ClickRow(InputGrid grid, IField field)
        {
            var control = (InputXceedGrid)grid.Controls[0];
            Xceed.Grid.DataRow row = control.DataRows.Cast<Xceed.Grid.DataRow>().Single(r => r.Tag == field);
            row.BringIntoView();
            Point at = row.Cells[4].ClientPointToGrid(new Point(3, 3));
            LookUpCodesAndInstitutionTests.Send(control, 0x201, 1, (at.Y << 16) | at.X); // WM_LBUTTONDOWN, WM_LBUTTONUP
            LookUpCodesAndInstitutionTests.Send(control, 0x202, 0, (at.Y << 16) | at.X);
            return row;
        }

        /// <summary>The module's record grid, behind its key (GridBehindItsKey), built for the module's record and shown on the screen.</summary>
        internal static InputGrid GridOnScreen(ICoreController controller, IModule module, Form screen)
        {
            InputGrid grid = GridBehindItsKey();
            grid.Build(controller, module, 0, 1);
            screen.Controls.Add(grid);
            screen.Show();
            return grid;
        }

        /// <summary>An InputGrid as far as its constructor gets before its Xceed key, with the parts of its designer's grid that Build
        /// uses (the InputXceedGrid as far as its constructor gets before its own key) and the right-click menu its constructor
        /// makes after them, without which a click on a row's cell is not taken.</summary>
        private static InputGrid GridBehindItsKey()
        {
            InputGrid grid = BehindItsKey<InputGrid>();
            InputXceedGrid control = BehindItsKey<InputXceedGrid>();
            var header = new Xceed.Grid.ColumnManagerRow();
            control.FixedHeaderRows.Add(header);
            grid.Controls.Add(control);
            control.InputXceedGridEnterKeyPress += (InputXceedGridEnterKeyPressEvent)Delegate.CreateDelegate(typeof(InputXceedGridEnterKeyPressEvent), grid, "gridControl_InputXceedGridEnterKeyPress");
            foreach (var (name, value) in new (string, object)[] { ("gridControl", control), ("columnManagerRow1", header), ("imglStatus", Images("imglStatus")), ("imglTrigger", Images("imglTrigger")) })
            {
                typeof(InputGrid).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(grid, value);
            }
            typeof(InputGrid).GetProperty("RightClickMenu", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(grid, new cInputGridRightClickMenuResults(grid).GetMenu());
            return grid;
        }

        private static ImageList Images(string name) => new ImageList { ImageStream = (ImageListStreamer)new ComponentResourceManager(typeof(InputGrid)).GetObject(name + ".ImageStream") };

        private static T BehindItsKey<T>()
        {
            var control = (T)FormatterServices.GetUninitializedObject(typeof(T));
            var stop = Assert.Throws<TargetInvocationException>(() => typeof(T).GetConstructor(Type.EmptyTypes).Invoke(control, null));
            Assert.IsType<LicenseException>(stop.InnerException);
            return control;
        }
    }
}
