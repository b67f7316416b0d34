/*
 * Decides whether a module ID belongs to a module type, using a single switch over the ID. A
 * second overload only swaps the arguments, so the check can start from either enum and give the
 * same result. Several IDs share one type. Every History ID listed, as well as VisitHistory
 * itself, counts as VHIST.
 */
namespace LORLANIX.ClassInterfaces;

public static class ModuleTypeExtensions
{
    /// <summary>
    /// Lets the check read as moduleType.IsOfType(moduleId). It forwards the arguments in swapped
    /// order to the overload below, so both forms always agree.
    /// </summary>
    public static bool IsOfType(this eModuleType moduleType, eModuleID moduleId)
    {
        // Both arguments are enums, so overload resolution is driven by the first parameter's type
        // and this call cannot recurse into itself.
        return IsOfType(moduleId, moduleType);
    }

    /// <summary>
    /// Each arm names the one type an ID belongs to and compares it with moduleType, so a given ID
    /// returns true for at most one type.
    /// </summary>
    public static bool IsOfType(this eModuleID moduleId, eModuleType moduleType)
    {
        // CurrentNACRS1 gives true with NACRS and false with DAD, CurrentCCR gives true with DAD,
        // and HistorySDS9 gives true with VHIST. An ID not named in any arm, including a value
        // cast from an out-of-range integer, falls to the default arm and returns false for every
        // type, even None. Only eModuleID.None matches eModuleType.None.
        return moduleId switch
        {
            eModuleID.None => moduleType == eModuleType.None,
            eModuleID.CentralPatientIndex => moduleType == eModuleType.CPI,
            eModuleID.Volumes => moduleType == eModuleType.VOL,
            eModuleID.VisitHistory => moduleType == eModuleType.VHIST,
            eModuleID.ChartLocator => moduleType == eModuleType.LOC,
            eModuleID.ChartDeficiency => moduleType == eModuleType.DEF,
            eModuleID.ReleaseInformation => moduleType == eModuleType.ROI,
            eModuleID.CurrentCCR or eModuleID.CurrentDAD => moduleType == eModuleType.DAD,
            eModuleID.CurrentSDS => moduleType == eModuleType.SDS,
            eModuleID.CurrentNACRS3 or eModuleID.CurrentNACRS1 or eModuleID.CurrentNACRS2 or eModuleID.CurrentNACRS0 => moduleType == eModuleType.NACRS,
            eModuleID.CurrentCJRRH => moduleType == eModuleType.CJRRH,
            eModuleID.CurrentCJRRK => moduleType == eModuleType.CJRRK,
            eModuleID.CurrentVALREFEN_Admit
                or eModuleID.CurrentVALREFEN_Disch
                or eModuleID.CurrentVALREFEN_Follow
                or eModuleID.CurrentVALREFEN_Interim
                or eModuleID.CurrentVALREFEN_Post => moduleType == eModuleType.VALREFEN,
            eModuleID.CurrentCCRS_0A
                or eModuleID.CurrentCCRS_09
                or eModuleID.CurrentCCRS_17
                or eModuleID.CurrentCCRS_05
                or eModuleID.CurrentCCRS_01
                or eModuleID.CurrentCCRS_02
                or eModuleID.CurrentCCRS_03
                or eModuleID.CurrentCCRS_06
                or eModuleID.CurrentCCRS_07
                or eModuleID.CurrentCCRS_08 => moduleType == eModuleType.CCRS,
            eModuleID.CurrentMHRSA
                or eModuleID.CurrentMHRSS
                or eModuleID.CurrentMHRSC
                or eModuleID.CurrentMHRSQ
                or eModuleID.CurrentMHRSD => moduleType == eModuleType.MHRS,
            eModuleID.CurrentZENVAFEN_Register
                or eModuleID.CurrentZENVAFEN_NDFP
                or eModuleID.CurrentZENVAFEN_Activity => moduleType == eModuleType.ZENVAFEN,
            eModuleID.CurrentOCAN_Core or eModuleID.CurrentOCAN_Self or eModuleID.CurrentOCAN_Full => moduleType == eModuleType.OCAN,
            eModuleID.HistoryDAD
                or eModuleID.HistoryDAD9
                or eModuleID.HistorySDS
                or eModuleID.HistorySDS9
                or eModuleID.HistoryNACRS3
                or eModuleID.HistoryNACRS9
                or eModuleID.HistoryNACRS1
                or eModuleID.HistoryNACRS2
                or eModuleID.HistoryCJRRH
                or eModuleID.HistoryCJRRK
                or eModuleID.HistoryVALREFEN_Admit
                or eModuleID.HistoryVALREFEN_Disch
                or eModuleID.HistoryVALREFEN_Interim
                or eModuleID.HistoryVALREFEN_Follow
                or eModuleID.HistoryVALREFEN_Post
                or eModuleID.HistoryMDS_Admit
                or eModuleID.HistoryMDS_Update
                or eModuleID.HistoryMDS_Quart
                or eModuleID.HistoryMDS_Full
                or eModuleID.HistoryMDS_Disch
                or eModuleID.HistoryMHRS_Full
                or eModuleID.HistoryMHRS_Short
                or eModuleID.HistoryMHRS_Quart
                or eModuleID.HistoryMHRS_Change
                or eModuleID.HistoryMHRS_Disch
                or eModuleID.HistoryZENVAFEN_Register
                or eModuleID.HistoryZENVAFEN_NDFP
                or eModuleID.HistoryZENVAFEN_Activity => moduleType == eModuleType.VHIST,
            _ => false,
        };
    }
}
