namespace LORLANIX.EditsRules;

/// <summary>
/// Standard edits for the NACRS data element Number of Units Plasma Transfused
/// </summary>
public class NACRS_PlasmaUnit_Edits : cEdits
{
    /// <summary>
    /// Constructor. Specifies the number of the edit to be run.
    /// </summary>
    /// <param name="module">IModule</param>
    public NACRS_PlasmaUnit_Edits(LORLANIX.ClassInterfaces.IModule module)
    {
        // Edit 6605 is shared with NACRS_Plasma_Edits.
        Include(new NACRS_UnitPlasma_6602(module, false));
        Include(new NACRS_UnitPlasma_6605(module, false));
    }
}
