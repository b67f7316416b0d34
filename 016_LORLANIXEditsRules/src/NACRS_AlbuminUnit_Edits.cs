namespace LORLANIX.EditsRules;

/// <summary>
/// Standard edits for the NACRS data element Number of Units Albumin Transfused
/// </summary>
public class NACRS_AlbuminUnit_Edits : cEdits
{
    /// <summary>
    /// Constructor. Specifies the number of the edit to be run.
    /// </summary>
    /// <param name="module">IModule</param>
    public NACRS_AlbuminUnit_Edits(LORLANIX.ClassInterfaces.IModule module)
    {
        // Edit 6705 is shared with NACRS_Albumin_Edits.
        Include(new NACRS_UnitAlbumin_6702(module, false));
        Include(new NACRS_UnitAlbumin_6705(module, false));
    }
}
