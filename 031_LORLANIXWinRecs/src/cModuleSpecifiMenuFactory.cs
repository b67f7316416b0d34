/*
 * Picks the module-specific menu object for a module from its module ID. Single IDs map to their
 * own menu class, and families of IDs, such as the NACRS, CCRS, IRRS, MHRS and OCAN versions,
 * share one class. Every menu is built with the same core controller and module that were passed
 * in. An ID with no case gets null, so callers must check the result before using it.
 */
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
            // The choice depends only on module.ModuleElement.ModuleID, and none of the other
            // module data is used.
            switch (module.ModuleElement.ModuleID)
            {
                case eModuleID.CentralPatientIndex:
                    // Each branch creates a new menu instance on every call, and no instance is
                    // cached or reused.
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
                // All four NACRS module IDs share the cMenuNACRS class.
                case eModuleID.CurrentNACRS3:
                case eModuleID.CurrentNACRS1:
                case eModuleID.CurrentNACRS2:
                case eModuleID.CurrentNACRS0:
                    return new cMenuNACRS(coreController, module);
                case eModuleID.CurrentCJRRH:
                    return new cMenuCJRRH(coreController, module);
                case eModuleID.CurrentCJRRK:
                    return new cMenuCJRRK(coreController, module);
                case eModuleID.CurrentZENVAFEN_Register:
                    return new cMenuZENVAFEN(coreController, module);
                case eModuleID.CurrentVALREFEN_Admit:
                // Every VALREFEN version listed maps to one menu class. The same explicit-listing rule
                // applies to the CCRS, IRRS, MHRS and OCAN groups below.
                case eModuleID.CurrentVALREFEN_Disch:
                case eModuleID.CurrentVALREFEN_Follow:
                case eModuleID.CurrentVALREFEN_Interim:
                case eModuleID.CurrentVALREFEN_Post:
                    return new cMenuVALREFEN(coreController, module);
                // All ten CCRS IDs share cMenuCCRS, and a new CCRS ID must be listed here or it
                // falls through to null.
                case eModuleID.CurrentCCRS_0A:
                case eModuleID.CurrentCCRS_09:
                case eModuleID.CurrentCCRS_17:
                case eModuleID.CurrentCCRS_05:
                case eModuleID.CurrentCCRS_01:
                case eModuleID.CurrentCCRS_02:
                case eModuleID.CurrentCCRS_03:
                case eModuleID.CurrentCCRS_06:
                case eModuleID.CurrentCCRS_07:
                case eModuleID.CurrentCCRS_08:
                    return new cMenuCCRS(coreController, module);
                // All seven IRRS IDs, including 0R, map to cMenuIRRS.
                case eModuleID.CurrentIRRS_01:
                case eModuleID.CurrentIRRS_02:
                case eModuleID.CurrentIRRS_03:
                case eModuleID.CurrentIRRS_04:
                case eModuleID.CurrentIRRS_05:
                case eModuleID.CurrentIRRS_06:
                case eModuleID.CurrentIRRS_0R:
                    return new cMenuIRRS(coreController, module);
                // All five MHRS IDs share cMenuMHRS.
                case eModuleID.CurrentMHRSA:
                case eModuleID.CurrentMHRSS:
                case eModuleID.CurrentMHRSC:
                case eModuleID.CurrentMHRSQ:
                case eModuleID.CurrentMHRSD:
                    return new cMenuMHRS(coreController, module);
                // The Core, Self and Full OCAN IDs share cMenuOCAN.
                case eModuleID.CurrentOCAN_Core:
                case eModuleID.CurrentOCAN_Self:
                case eModuleID.CurrentOCAN_Full:
                    return new cMenuOCAN(coreController, module);
                // Any module ID not listed, including one added to eModuleID later, returns null
                // instead of throwing, so callers must handle a missing menu.
                default:
                    return null;
            }
        }
    }
}
