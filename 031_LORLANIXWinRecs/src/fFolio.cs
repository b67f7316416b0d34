using System;
using System.Diagnostics;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Waits while the Folio viewer runs (cLaunchFolio): when shown, starts the viewer program with
    /// the command line (its code basket file) and closes once it has ended. Written from its caller.
    /// </summary>
    public class fFolio : Form
    {
        private readonly Label lblWait;
        private Process viewer;

        public fFolio(IModule module, string folioFile, string commandLine)
        {
            Module = module;
            FolioFile = folioFile;
            CommandLine = commandLine;
            this.lblWait = new Label();
            this.lblWait.Dock = DockStyle.Fill;
            this.lblWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblWait.Text = "Folio is running ...";
            this.Controls.Add(this.lblWait);
            this.ClientSize = new System.Drawing.Size(320, 80);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = module.ModuleElement.ModuleTitle;
            this.Shown += new EventHandler(this.fFolio_Shown);
        }

        private IModule Module { get; set; }
        private string FolioFile { get; set; }
        private string CommandLine { get; set; }

        private void fFolio_Shown(object sender, EventArgs e)
        {
            try
            {
                viewer = new Process();
                viewer.StartInfo = new ProcessStartInfo(FolioFile, CommandLine);
                viewer.StartInfo.UseShellExecute = false;
                viewer.EnableRaisingEvents = true;
                viewer.SynchronizingObject = this;
                viewer.Exited += new EventHandler(this.viewer_Exited);
                viewer.Start();
            }
            catch (Exception ex)
            {
                cShowMessageWindow.Execute(eMessageType.Error, "Folio could not be started: " + ex.Message);
                Close();
            }
        }

        private void viewer_Exited(object sender, EventArgs e)
        {
            Close();
        }
    }
}
