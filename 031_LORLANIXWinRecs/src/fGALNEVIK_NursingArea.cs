using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// A GALNEVIK custom screen opened from the input grids (InputGrid, InputGridX) on its field.
    /// MultiReturnNavigation tells the caller where to go next; KeyState is the key the screen was
    /// closed with (F7 runs the population steps). Declared nowhere: a plain form written from its
    /// callers (ctor, ShowDialog, MultiReturnNavigation, KeyState).
    /// </summary>
    public abstract class fGALNEVIK_Screen : Form
    {
        protected fGALNEVIK_Screen(ICoreController coreController, IModule module)
        {
            this.CoreController = coreController;
            this.Module = module;
            this.KeyPreview = true;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        private ICoreController CoreController { get; set; }

        private IModule Module { get; set; }

        public eMultiReturnNavigation MultiReturnNavigation { get; private set; }

        public Keys KeyState { get; private set; }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            this.KeyState = e.KeyCode;
            if (e.KeyCode == Keys.F7) { this.Close(); }
            base.OnKeyDown(e);
        }
    }

    /// <summary>The GALNEVIK nursing area screen.</summary>
    public class fGALNEVIK_NursingArea : fGALNEVIK_Screen
    {
        public fGALNEVIK_NursingArea(ICoreController coreController, IModule module) : base(coreController, module) { }
    }
}
