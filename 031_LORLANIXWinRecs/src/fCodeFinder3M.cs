using System;
using System.Diagnostics;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Waits while an outside program runs (the 3M code finder bridge, the Folio viewer): when shown,
    /// starts the program with its arguments and closes once it has ended. Written from its callers.
    /// </summary>
    public abstract class fOutsideProgramWait : Form
    {
        private readonly Label lblWait;
        private readonly string startFailure;
        private readonly string fileName;
        private readonly string arguments;
        private Process program;

        protected fOutsideProgramWait(IModule module, string waitText, string startFailure, string fileName, string arguments)
        {
            this.startFailure = startFailure;
            this.fileName = fileName;
            this.arguments = arguments;
            this.lblWait = new Label();
            this.lblWait.Dock = DockStyle.Fill;
            this.lblWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblWait.Text = waitText;
            this.Controls.Add(this.lblWait);
            this.ClientSize = new System.Drawing.Size(320, 80);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = module.ModuleElement.ModuleTitle;
            this.Shown += new EventHandler(this.fOutsideProgramWait_Shown);
        }

        /// <summary>Called once the program has ended, before the dialog closes.</summary>
        protected virtual void ProgramExited(int exitCode)
        {
        }

        private void fOutsideProgramWait_Shown(object sender, EventArgs e)
        {
            try
            {
                program = new Process();
                program.StartInfo = new ProcessStartInfo(fileName, arguments);
                program.StartInfo.UseShellExecute = false;
                program.EnableRaisingEvents = true;
                program.SynchronizingObject = this;
                program.Exited += new EventHandler(this.program_Exited);
                program.Start();
            }
            catch (Exception ex)
            {
                cShowMessageWindow.Execute(eMessageType.Error, startFailure + ex.Message);
                Close();
            }
        }

        private void program_Exited(object sender, EventArgs e)
        {
            ProgramExited(program.ExitCode);
            Close();
        }
    }

    /// <summary>
    /// Waits while the 3M code finder bridge runs (cLaunchCodeFinder) with the argument (its
    /// INTERFACE/BATCHOUT files). IsUpdated: the bridge ended normally (exit code 0); a bridge that
    /// cannot start or fails, or a dialog closed before it ends, leaves it false.
    /// </summary>
    public class fCodeFinder3M : fOutsideProgramWait
    {
        public fCodeFinder3M(IModule module, string bridgeFileName, string argument)
            : base(module, "3M Code Finder is running ...", "Winrecs ~ 3M Bridge could not be started: ", bridgeFileName, argument)
        {
        }

        public bool IsUpdated { get; private set; }

        protected override void ProgramExited(int exitCode)
        {
            IsUpdated = exitCode == 0;
        }
    }
}
