using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Waits while the Folio viewer runs (cLaunchFolio) with the command line (its code basket file).
    /// Written from its caller.
    /// </summary>
    public class fFolio : fOutsideProgramWait
    {
        public fFolio(IModule module, string folioFile, string commandLine)
            : base(module, "Folio is running ...", "Folio could not be started: ", folioFile, commandLine)
        {
        }
    }
}
