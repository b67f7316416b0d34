namespace LORLANIX.EditsRules;

/// <summary>
/// Standard edits for the NACRS data element Number of Units Other Blood Components Transfused
/// </summary>
public class NACRS_OtherBloodUnit_Edits : cEdits
{
    /// <summary>
    /// Constructor. Specifies the number of the edit to be run.
    /// </summary>
    /// <param name="module">IModule</param>
    public NACRS_OtherBloodUnit_Edits(LORLANIX.ClassInterfaces.IModule module)
    {
        // Edit 6805 is shared with NACRS_OtherBloodProducts_Edits.
        Include(new NACRS_UnitOtherBlood_6802(module, false));
        Include(new NACRS_UnitOtherBlood_6805(module, false));
    }
}
