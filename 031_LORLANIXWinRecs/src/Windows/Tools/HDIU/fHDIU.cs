using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs.Windows.Tools.HDIU
{
    /// <summary>
    /// The HDIU tool window, opened once from the Tools menu (cLoadToolsWorkType.ExecuteHDIU).
    /// Written from its caller: the constructor and RestoreWindow (a second request brings the open
    /// window back). Declared nowhere else.
    /// </summary>
    public class fHDIU : Form
    {
        public fHDIU(ICoreController coreController)
        {
            this.CoreController = coreController;
            this.Text = "HDIU";
        }

        private ICoreController CoreController { get; set; }

        public void RestoreWindow()
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
            }
            this.Activate();
        }
    }
}
