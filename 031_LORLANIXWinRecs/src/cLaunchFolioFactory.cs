/*
 * Picks the Folio launcher for a module's type. DAD and CCR share one, the four NACRS types share
 * one, the five MHRS types share one and SDS has its own. Any other type gives null, which callers
 * must check.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cLaunchFolioFactory
    {

        public static ILaunchFolio Create(IModule module, string folioPath)
        {

            return module.ModuleElement.ModuleID switch
            {
                eModuleID.CurrentDAD or
                eModuleID.CurrentCCR => new cLaunchFolioDAD(module, folioPath),
                eModuleID.CurrentSDS => new cLaunchFolioSDS(module, folioPath),
                eModuleID.CurrentNACRS3 or
                eModuleID.CurrentNACRS1 or
                eModuleID.CurrentNACRS2 or
                eModuleID.CurrentNACRS0 => new cLaunchFolioNACRS(module, folioPath),
                eModuleID.CurrentMHRSA or
                eModuleID.CurrentMHRSS or
                eModuleID.CurrentMHRSC or
                eModuleID.CurrentMHRSQ or
                eModuleID.CurrentMHRSD => new cLaunchFolioMHRS(module, folioPath),
                _ => null
            };

        }
    }
}
