namespace LORLANIX.EditsRules;

/// <summary>
/// Standard edits for the Other NACRS data element Transfused Other Blood Component
/// </summary>
public class NACRS_OtherBloodProducts_Edits : cEdits
{
    /// <summary>
    /// Constructor. Specifies the number of the edit to be run.
    /// </summary>
    /// <param name="module">IModule</param>
    public NACRS_OtherBloodProducts_Edits(LORLANIX.ClassInterfaces.IModule module)
    {
        // The first two edits are the shared indicator edits that open every component set.
        Include(new NACRS_BloodTransfusionIndicator_5705(module, false));
        Include(new NACRS_BloodTransfusionIndicator_5706(module, false));
        Include(new NACRS_TransfusedOtherBloodComponents_6202(module, false));
        Include(new NACRS_TransfusedOtherBloodComponents_6203(module, false));
        Include(new NACRS_AutologousBloodTransfusion_6305(module, false));
        // Edit 6805 also appears in NACRS_OtherBloodUnit_Edits, so both elements run it.
        Include(new NACRS_UnitOtherBlood_6805(module, false));
    }
}
