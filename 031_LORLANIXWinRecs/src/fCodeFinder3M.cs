using System;
using System.Diagnostics;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Waits while the 3M code finder bridge runs (cLaunchCodeFinder): when shown, starts the bridge
    /// program with the argument (its INTERFACE/BATCHOUT files) and closes once it has ended.
    /// IsUpdated: the bridge ended normally (exit code 0); a bridge that cannot start or fails, or a
    /// dialog closed before it ends, leaves it false. Written from its caller.
    /// </summary>
    public class fCodeFinder3M : Form
    {
        private readonly Label lblWait;
        private Process bridge;

        public fCodeFinder3M(IModule module, string bridgeFileName, string argument)
        {
            Module = module;
            BridgeFileName = bridgeFileName;
            Argument = argument;
            IsUpdated = false;
            this.lblWait = new Label();
            this.lblWait.Dock = DockStyle.Fill;
            this.lblWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblWait.Text = "3M Code Finder is running ...";
            this.Controls.Add(this.lblWait);
            this.ClientSize = new System.Drawing.Size(320, 80);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = module.ModuleElement.ModuleTitle;
            this.Shown += new EventHandler(this.fCodeFinder3M_Shown);
        }

        private IModule Module { get; set; }
        private string BridgeFileName { get; set; }
        private string Argument { get; set; }

        public bool IsUpdated { get; private set; }

        private void fCodeFinder3M_Shown(object sender, EventArgs e)
        {
            try
            {
                bridge = new Process();
                bridge.StartInfo = new ProcessStartInfo(BridgeFileName, Argument);
                bridge.StartInfo.UseShellExecute = false;
                bridge.EnableRaisingEvents = true;
                bridge.SynchronizingObject = this;
                bridge.Exited += new EventHandler(this.bridge_Exited);
                bridge.Start();
            }
            catch (Exception ex)
            {
                cShowMessageWindow.Execute(eMessageType.Error, "Winrecs ~ 3M Bridge could not be started: " + ex.Message);
                Close();
            }
        }

        private void bridge_Exited(object sender, EventArgs e)
        {
            IsUpdated = bridge.ExitCode == 0;
            Close();
        }
    }
}
