/*
 * Builds six state sets for the U rules, one named for each rule type from U1 to U6. Whichever
 * type a set is named for, it includes rules of all six U types. Each rule is freshly built from
 * the caller's module with a false argument, so building any one set yields the whole U rule
 * group. The sets differ only in type name and in the order of their Include calls: U1 and U2 list
 * the rules in numeric order, while U3 to U6 also place a U5 rule ahead of U4.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CCRS_MedicationNameDose_U1_States : cStates
{ public CCRS_MedicationNameDose_U1_States(IModule module) : base()
    {   // this one checks with DIN
        // Rules are added in numeric order, U1 through U6, one instance each.
        Include(new CCRS_MedicationNameDose_U1(module, false));
        Include(new CCRS_RouteAdministration_U2(module, false));
        Include(new CCRS_Frequency_U3(module, false));
        Include(new CCRS_AmountAdministered_U4(module, false));
        Include(new CCRS_NumberDoses_U5(module, false));
        Include(new CCRS_DIN_U6(module, false));
    }
}
/// <summary>
/// Makes the same six Include calls in the same order as the U1 set; only the type name differs.
/// </summary>
public class CCRS_RouteAdministration_U2_States : cStates
{ public CCRS_RouteAdministration_U2_States(IModule module) : base()
    {   // this one checks with DIN
        Include(new CCRS_MedicationNameDose_U1(module, false));
        Include(new CCRS_RouteAdministration_U2(module, false));
        Include(new CCRS_Frequency_U3(module, false));
        Include(new CCRS_AmountAdministered_U4(module, false));
        Include(new CCRS_NumberDoses_U5(module, false));
        Include(new CCRS_DIN_U6(module, false));
    }
}
public class CCRS_Frequency_U3_States : cStates
{ public CCRS_Frequency_U3_States(IModule module) : base()
    {   // this one checks with DIN
        Include(new CCRS_MedicationNameDose_U1(module, false));
        Include(new CCRS_RouteAdministration_U2(module, false));
        Include(new CCRS_Frequency_U3(module, false));
        Include(new CCRS_NumberDoses_U5(module, false));
        Include(new CCRS_AmountAdministered_U4(module, false));
        Include(new CCRS_NumberDoses_U5(module, false));
        Include(new CCRS_DIN_U6(module, false));
    }
}
/// <summary>
/// Uses the same Include sequence as the U3 set above, call for call.
/// </summary>
public class CCRS_AmountAdministered_U4_States : cStates
{ public CCRS_AmountAdministered_U4_States(IModule module) : base()
    {   // this one checks with DIN
        Include(new CCRS_MedicationNameDose_U1(module, false));
        Include(new CCRS_RouteAdministration_U2(module, false));
        Include(new CCRS_Frequency_U3(module, false));
        Include(new CCRS_NumberDoses_U5(module, false));
        Include(new CCRS_AmountAdministered_U4(module, false));
        Include(new CCRS_NumberDoses_U5(module, false));
        Include(new CCRS_DIN_U6(module, false));
    }
}
/// <summary>
/// Although this set is named for U5, its contents match the U3 and U4 sets exactly.
/// </summary>
public class CCRS_NumberDoses_U5_States : cStates
{ public CCRS_NumberDoses_U5_States(IModule module) : base()
    {   // this one checks with DIN
        Include(new CCRS_MedicationNameDose_U1(module, false));
        Include(new CCRS_RouteAdministration_U2(module, false));
        Include(new CCRS_Frequency_U3(module, false));
        Include(new CCRS_NumberDoses_U5(module, false));
        Include(new CCRS_AmountAdministered_U4(module, false));
        Include(new CCRS_NumberDoses_U5(module, false));
        Include(new CCRS_DIN_U6(module, false));
    }
}
public class CCRS_DIN_U6_States : cStates
{
    /// <summary>
    /// The DIN set likewise includes every U rule type, not just U6.
    /// </summary>
    public CCRS_DIN_U6_States(IModule module) : base()
    {   // this one checks with DIN
        Include(new CCRS_MedicationNameDose_U1(module, false));
        Include(new CCRS_RouteAdministration_U2(module, false));
        Include(new CCRS_Frequency_U3(module, false));
        Include(new CCRS_NumberDoses_U5(module, false));
        Include(new CCRS_AmountAdministered_U4(module, false));
        Include(new CCRS_NumberDoses_U5(module, false));
        Include(new CCRS_DIN_U6(module, false));
    }
}
