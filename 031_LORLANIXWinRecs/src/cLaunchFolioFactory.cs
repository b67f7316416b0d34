using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cLaunchFolioFactory
    {

        /// <summary>
        /// Picks the launcher for the module type; unlisted modules get null, which callers must
        /// check.
        /// </summary>
        public static ILaunchFolio Create(IModule module, string folioPath)
        {

            return module.ModuleElement.ModuleID switch
            {
                eModuleID.RecordsDAD or
                eModuleID.RecordsDADAbstracting => new cLaunchFolioDAD(module, folioPath),
                eModuleID.RecordsSDS => new cLaunchFolioSDS(module, folioPath),
                eModuleID.RecordsNACRS or
                eModuleID.RecordsNACRSAbstracting or
                eModuleID.RecordsNACRSTriage or
                eModuleID.RecordsNACRSRegistration => new cLaunchFolioNACRS(module, folioPath),
                eModuleID.RecordsLegalAccess or
                eModuleID.RecordsLegalIndexing or
                eModuleID.RecordsLegalImaging or
                eModuleID.RecordsLegalCensus or
                eModuleID.RecordsLegalClinical => new cLaunchFolioMHRS(module, folioPath),
                _ => null
            };

        }
    }
}
