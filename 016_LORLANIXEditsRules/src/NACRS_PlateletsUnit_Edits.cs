namespace LORLANIX.EditsRules;

/// <summary>
/// Standard edits for the NACRS data element Number of Units Platelets Transfused
/// </summary>
public class NACRS_PlateletsUnit_Edits : cEdits
{
    /// <summary>
    /// Constructor. Specifies the number of the edit to be run.
    /// </summary>
    /// <param name="module">IModule</param>
    public NACRS_PlateletsUnit_Edits(LORLANIX.ClassInterfaces.IModule module)
    {
        // Edit 6505 is shared with NACRS_Platelets_Edits.
        Include(new NACRS_UnitPlatelets_6502(module, false));
        Include(new NACRS_UnitPlatelets_6505(module, false));
    }
}
