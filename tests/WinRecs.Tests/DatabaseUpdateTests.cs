using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.WinRecs;
using LORLANIX.Zipper;
using Xceed.Grid;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.ToolBar;
using Xunit;
using static WinRecs.Tests.RecordSaveTests;

namespace WinRecs.Tests
{
    /// <summary>
    /// Tools > Database Update behind the licence check: a run-once patch file, made as WinRecsPatchLoader reads one (an assembly
    /// whose first type hands out the zipped manifest, script and their hash), is found with Find, run once with Execute and listed
    /// in the window's history; found again, it is refused as run. The file dialog is answered with the file's path.
    /// </summary>
    public class DatabaseUpdateTests : IDisposable
    {
        private static readonly string Folder = Path.Combine(Path.GetTempPath(), "a57patch");
        private static readonly string Patch = Path.Combine(Folder, "A57Patch.wrp");

        [Fact]
        public void DatabaseUpdate_RunsARunOncePatchFileOnce_AndListsItsHistory()
        {
            MakePatch(57001, "A57 patch", "CREATE TABLE A57_Patched (Id int)\nGO\nINSERT INTO A57_Patched VALUES (57)\n");
            fWinRecs window = SignedInWindow(out ICoreController controller);
            string[] history = null;
            Answer = "Yes"; // change the database? has a backup been made?
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                fDatabaseUpdate update = null;
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "DialogForm" && f.Text == "Open");
                    if (dialog != null) { if (Listed(dialog)) { Choose(dialog, Patch); } return; }
                    if (update != null || (update = Application.OpenForms.OfType<fDatabaseUpdate>().FirstOrDefault(f => f.Visible)) == null) { return; }
                    update.BeginInvoke(new Action(() =>
                    {
                        Click(update, "tbFind");
                        Click(update, "tbExecute");
                        // The patch runs on a worker; its end (audit row, message, history) comes back to this thread.
                        for (int i = 0; i < 200 && !Private<LabelTool>(update, "tbRecordLabel").Text.StartsWith("Patch update completed"); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                        for (int i = 0; i < 200 && !Private<SmartItem>(update, "tbFind").Enabled; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                        history = Private<GridControl>(update, "gridControl").DataRows.Cast<Xceed.Grid.DataRow>().Select(r => r.Cells[0].Value + " " + r.Cells[5].Value).ToArray();
                        Shown.Clear();
                        Click(update, "tbFind");
                        Assert.False(Private<SmartItem>(update, "tbExecute").Enabled);
                        update.Close();
                    }));
                };
                timer.Start();
                Shown.Clear();
                ToolsMenuTests.Tool(window, eMaintenanceWorkType.DatabaseUpdate).PerformClick();
            }
            Answer = "OK";

            Assert.Equal(new[] { "A57 patch " + Patch }, history);
            Assert.Equal(new[] { "This patch cannot be executed more than once" }, Shown);
            Assert.Equal("57", Scalar("select string_agg(id::text, ',') from a57_patched"));
            Assert.Equal("57001 A57 patch 2", Scalar("select updateid || ' ' || updatename || ' ' || userid from aud_databaseupdate"));
            window.Dispose();
        }

        /// <summary>The patch file: an assembly whose one type's Data() hands out the zipped patch as WinRecsPatchLoader reads it.</summary>
        private static void MakePatch(int id, string name, string script)
        {
            byte[] manifest = Encoding.UTF8.GetBytes($"{{\"Id\": {id}, \"Name\": \"{name}\", \"Description\": \"A57 table\", \"Ticket\": \"57\", \"IsRunOnce\": true, " +
                "\"MinVersion\": \"1.0\", \"CreatedBy\": \"a57\", \"CreatedOn\": \"2026-12-14\", \"ModifiedBy\": \"a57\", \"ModifiedOn\": \"2026-12-14\"}");
            byte[] scriptBytes = Encoding.UTF8.GetBytes(script);
            var zipped = new MemoryStream();
            using (var writer = new ZipFileWriter(zipped))
            {
                writer.Zip(PartKey.Combine("patch", "hash"), new PatchHashCalculator().GetHashFile(manifest, scriptBytes));
                writer.Zip(PartKey.Combine("patch", "manifest.json"), manifest);
                writer.Zip(PartKey.Combine("patch", "script.sql"), scriptBytes);
            }
            Directory.CreateDirectory(Folder);
            AssemblyBuilder assembly = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("A57Patch"), AssemblyBuilderAccess.Save, Folder);
            TypeBuilder type = assembly.DefineDynamicModule("A57Patch", Path.GetFileName(Patch)).DefineType("A57Patch", TypeAttributes.Public);
            ILGenerator data = type.DefineMethod("Data", MethodAttributes.Public, typeof(Stream), System.Type.EmptyTypes).GetILGenerator();
            data.Emit(OpCodes.Ldstr, Convert.ToBase64String(zipped.ToArray()));
            data.Emit(OpCodes.Call, typeof(Convert).GetMethod("FromBase64String"));
            data.Emit(OpCodes.Newobj, typeof(MemoryStream).GetConstructor(new[] { typeof(byte[]) }));
            data.Emit(OpCodes.Ret);
            type.CreateType();
            assembly.Save(Path.GetFileName(Patch));
        }

        /// <summary>The file typed into the open-file dialog's name box (the one that takes typing), then Open.</summary>
        private static void Choose(Form dialog, string path)
        {
            ToolsMenuTests.All(dialog).OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            ToolsMenuTests.All(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
        }

        /// <summary>
        /// Whether Mono's file dialog has listed its folder: a worker thread lists it and hands the list to the dialog, so a dialog
        /// answered before that closes under the worker, whose call then throws on its thread and ends the test process.
        /// </summary>
        internal static bool Listed(Form dialog)
        {
            Control view = ToolsMenuTests.All(dialog).First(c => c.GetType().Name == "MWFFileView");
            object files = Private<object>(view, "vfs");
            return !(Private<System.Threading.Thread>(files, "worker")?.IsAlive ?? false);
        }

        private static void Click(Form form, string tool) => Private<SmartItem>(form, tool).PerformClick();

        private static T Private<T>(object owner, string name) => (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);

        public void Dispose()
        {
            File.Delete(Patch);
            Answering.Stop();
        }
    }
}
