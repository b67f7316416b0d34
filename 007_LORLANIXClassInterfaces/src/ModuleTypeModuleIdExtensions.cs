/*
 * Converts a module ID to the module type it is grouped under through a single switch, returning
 * None for any ID no arm lists.
 */
namespace LORLANIX.ClassInterfaces;

public static class ModuleTypeModuleIdExtensions
{
    /// <summary>
    /// Many IDs map to one type: the four CurrentNACRS IDs give NACRS, CurrentCCR and CurrentDAD
    /// give DAD, and both CurrentCJRRH and CurrentCJRRK give CJRRH.
    /// </summary>
    public static eModuleType ToModuleType(this eModuleID moduleId)
    {
        // The default arm catches eModuleID.None, every History ID and any value not named, and
        // all of them return None. IsOfType matches History IDs to VHIST instead, so when an ID is
        // added to one switch, its arm in the other switch needs checking too.
        return moduleId switch
        {
            eModuleID.CentralPatientIndex => eModuleType.CPI,
            eModuleID.Volumes => eModuleType.VOL,
            eModuleID.VisitHistory => eModuleType.VHIST,
            eModuleID.ChartLocator => eModuleType.LOC,
            eModuleID.ChartDeficiency => eModuleType.DEF,
            eModuleID.ReleaseInformation => eModuleType.ROI,
            eModuleID.CurrentCCR or eModuleID.CurrentDAD => eModuleType.DAD,
            eModuleID.CurrentSDS => eModuleType.SDS,
            eModuleID.CurrentNACRS3 or eModuleID.CurrentNACRS1 or eModuleID.CurrentNACRS2 or eModuleID.CurrentNACRS0 => eModuleType.NACRS,
            eModuleID.CurrentCJRRH or eModuleID.CurrentCJRRK => eModuleType.CJRRH,
            eModuleID.CurrentVALREFEN_Admit
                 or eModuleID.CurrentVALREFEN_Disch
                or eModuleID.CurrentVALREFEN_Follow
                or eModuleID.CurrentVALREFEN_Interim
                 or eModuleID.CurrentVALREFEN_Post => eModuleType.VALREFEN,
            eModuleID.CurrentCCRS_01
                or eModuleID.CurrentCCRS_0A
                or eModuleID.CurrentCCRS_02
                or eModuleID.CurrentCCRS_03
                or eModuleID.CurrentCCRS_09
                or eModuleID.CurrentCCRS_06
                or eModuleID.CurrentCCRS_07
                or eModuleID.CurrentCCRS_08
                or eModuleID.CurrentCCRS_05
                or eModuleID.CurrentCCRS_17 => eModuleType.CCRS,
            eModuleID.CurrentMHRSA or eModuleID.CurrentMHRSS or eModuleID.CurrentMHRSC or eModuleID.CurrentMHRSQ or eModuleID.CurrentMHRSD => eModuleType.MHRS,
            eModuleID.CurrentZENVAFEN_Register
                or eModuleID.CurrentZENVAFEN_NDFP
                or eModuleID.CurrentZENVAFEN_Activity => eModuleType.ZENVAFEN,
            eModuleID.CurrentOCAN_Core or eModuleID.CurrentOCAN_Self or eModuleID.CurrentOCAN_Full => eModuleType.OCAN,
            _ => eModuleType.None,
        };
    }
}
