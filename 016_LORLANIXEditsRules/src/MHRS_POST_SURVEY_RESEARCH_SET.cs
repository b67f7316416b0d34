/*
 * Defines six edit sets, each filled in its constructor with new rule instances for the given
 * module, all created with externalOccurrence false. Several rules recur across sets: Q1v_002900
 * is in three sets and HealthCardNumber_AA2_000410 is in three, with every set creating its own
 * instance. MHRS_X4_Edits contains every rule in MHRS_HCNProvince_Edits and in
 * MHRS_HealthCareNumber_Edits, plus HCNStatus_X4_000431.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class MHRS_ChartNumber_Edits : cEdits
{
    public MHRS_ChartNumber_Edits(IModule module)
    {
        Include(new MHRS_CorrespondingAssessment(module,false));
        // This rule's Validate forwards to the fiscal-year edit methods, so each set that includes
        // it runs the same factory check.
        Include(new MHRS_DSM5_ProvisionalDiagnosticCategory_Q1v_002900(module,false));
        Include(new MHRS_DateArrivedOnInpatientUnitFromED_X8c_002140(module,false));

    }
}

public class MHRS_HCNProvince_Edits : cEdits
{
    public MHRS_HCNProvince_Edits(IModule module)
    {
        Include(new MHRS_HCNStatus_X4_000421(module,false));
        Include(new MHRS_HealthCardNumber_AA2_000410(module,false));
    }
}

/// <summary>
/// The largest set here: both HCNStatus rules and all three HealthCardNumber rules.
/// </summary>
public class MHRS_X4_Edits : cEdits
{
    public MHRS_X4_Edits(IModule module)
    {
        Include(new MHRS_HCNStatus_X4_000421(module, false));
        Include(new MHRS_HCNStatus_X4_000431(module, false));
        Include(new MHRS_HealthCardNumber_AA2_001700(module, false));
        Include(new MHRS_HealthCardNumber_AA2_001840(module, false));
        Include(new MHRS_HealthCardNumber_AA2_000410(module, false));
    }
}

public class MHRS_HealthCareNumber_Edits : cEdits
{
    public MHRS_HealthCareNumber_Edits(IModule module)
    {
        Include(new MHRS_HealthCardNumber_AA2_000410(module, false));
        Include(new MHRS_HealthCardNumber_AA2_001700(module, false));
        Include(new MHRS_HealthCardNumber_AA2_001840(module, false));
    }
}

public class MHRS_AA3_Edits : cEdits
{
    public MHRS_AA3_Edits(IModule module)
    {
        Include(new MHRS_CaseRecordNumber_AA3_000070(module,false));
        // Same Q1v_002900 rule as in the ChartNumber set, here a separate instance.
        Include(new MHRS_DSM5_ProvisionalDiagnosticCategory_Q1v_002900(module,false));

    }
}

public class MHRS_InstitutionNumber_Edits : cEdits
{
    public MHRS_InstitutionNumber_Edits(IModule module)
    {
        Include(new MHRS_InvalidProvinceTerritory_FacilityAA4_001530(module, false));
        Include(new MHRS_DSM5_ProvisionalDiagnosticCategory_Q1v_002900(module, false));
    }
}
