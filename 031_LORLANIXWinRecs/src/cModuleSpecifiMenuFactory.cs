using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The cModuleSpecifiMenuFactory class has a static method that creates a new cMenu object depending on the module type.
    /// </summary>
    internal static class cModuleSpecifiMenuFactory
    {
        /// <summary>
        /// Create
        /// </summary>
        public static IModuleSpecificMenu Create(ICoreController coreController, IModule module)
        {
            // Chooses the menu class from the module ID. Several yearly versions of one module
            // share a single menu class.
            switch (module.ModuleElement.ModuleID)
            {
                case eModuleID.CentralPatientIndex:
                    return new cMenuCPI(coreController, module);
                case eModuleID.Volumes:
                    return new cMenuVOL(coreController, module);
                case eModuleID.ChartDeficiency:
                    return new cMenuDEF(coreController, module);
                case eModuleID.ChartLocator:
                    return new cMenuLOC(coreController, module);
                case eModuleID.CurrentDAD:
                    return new cMenuDAD(coreController, module);
                case eModuleID.CurrentSDS:
                    return new cMenuSDS(coreController, module);
                case eModuleID.CurrentNACRS3:
                // Each NACRS version listed here uses the same menu; a new version ID has to be
                // added explicitly, or it falls through to the default.
                case eModuleID.NACRS2008_1:
                case eModuleID.NACRS2008_2:
                case eModuleID.NACRS2008_3:
                    return new cMenuNACRS(coreController, module);
                case eModuleID.CJRRHRecord:
                    return new cMenuCJRRH(coreController, module);
                case eModuleID.CJRRKRecord:
                    return new cMenuCJRRK(coreController, module);
                case eModuleID.CurrentZENVAFEN_Register:
                    return new cMenuZENVAFEN(coreController, module);
                case eModuleID.CurrentVALREFEN_Admit:
                // Every VALREFEN version listed maps to one menu class. The same explicit-listing rule
                // applies to the CCRS, IRRS, MHRS and OCAN groups below.
                case eModuleID.VALREFEN2012_1:
                case eModuleID.VALREFEN2014_1:
                case eModuleID.VALREFEN2014_2:
                case eModuleID.VALREFEN2014_3:
                    return new cMenuVALREFEN(coreController, module);
                case eModuleID.CurrentCCRS_0A:
                case eModuleID.CCRS2011_1:
                case eModuleID.CCRS2009_1:
                case eModuleID.CCRS2012_1:
                case eModuleID.CCRS2011_2:
                case eModuleID.CCRS2009_2:
                case eModuleID.CCRS2012_2:
                case eModuleID.CCRS2014_2:
                case eModuleID.CCRS2014_3:
                case eModuleID.CCRS2016_1:
                    return new cMenuCCRS(coreController, module);
                case eModuleID.CurrentIRRS_01:
                case eModuleID.IRRS2009_1:
                case eModuleID.IRRS2009_2:
                case eModuleID.IRRS2014_1:
                case eModuleID.IRRS2014_2:
                case eModuleID.IRRS2016_1:
                case eModuleID.IRRS2018_1:
                    return new cMenuIRRS(coreController, module);
                case eModuleID.CurrentMHRSA:
                case eModuleID.MHRS2014_1:
                case eModuleID.MHRS2014_2:
                case eModuleID.MHRS2014_3:
                case eModuleID.MHRS2014_4:
                    return new cMenuMHRS(coreController, module);
                case eModuleID.CurrentOCAN_Core:
                case eModuleID.OCAN2016_1:
                case eModuleID.OCAN2018_1:
                    return new cMenuOCAN(coreController, module);
                // An unlisted module ID gets no menu and returns null, so callers must handle a
                // null result.
                default:
                    return null;
            }
        }
    }
}
