using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The dialog cMenuActionCCRS opens to choose the assessment type a CCRS record changes to.
    /// ModuleID is the chosen assessment's module; eModuleID.None when nothing was chosen (the
    /// caller then changes nothing). Written from its caller only (a plain form).
    /// </summary>
    public class fSelectAssessmentCCRS : Form
    {
        public fSelectAssessmentCCRS(IModule module)
        {
            Module = module;
            ModuleID = eModuleID.None;
        }

        private IModule Module { get; set; }

        public eModuleID ModuleID { get; private set; }
    }
}
