using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The visit-to-registry link dialog cShowCJRRVisitLinkWindow shows over the hip and knee records
    /// of a visit (cLaunchCJRR). Proceed is true only once the user confirms; until then nothing is
    /// written. Written from its caller only (a plain form).
    /// </summary>
    public class fLinkCJRR : Form
    {
        public fLinkCJRR(ICoreController coreController, cLaunchCJRR launchCJRR)
        {
            CoreController = coreController;
            LaunchCJRR = launchCJRR;
        }

        private ICoreController CoreController { get; set; }

        private cLaunchCJRR LaunchCJRR { get; set; }

        public bool Proceed { get; private set; }
    }
}
