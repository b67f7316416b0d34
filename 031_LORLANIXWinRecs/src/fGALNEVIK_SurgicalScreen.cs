using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>The GALNEVIK surgical screen (see fGALNEVIK_Screen).</summary>
    public class fGALNEVIK_SurgicalScreen : fGALNEVIK_Screen
    {
        public fGALNEVIK_SurgicalScreen(ICoreController coreController, IModule module) : base(coreController, module) { }
    }
}
