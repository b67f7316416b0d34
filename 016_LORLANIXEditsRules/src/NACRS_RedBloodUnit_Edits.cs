namespace LORLANIX.EditsRules;

/// <summary>
/// Standard edits for the NACRS data element Number of Units Red Blood Cells Transfused
/// </summary>
public class NACRS_RedBloodUnit_Edits : cEdits
{
    /// <summary>
    /// Constructor. Specifies the number of the edit to be run.
    /// </summary>
    /// <param name="module">IModule</param>
    public NACRS_RedBloodUnit_Edits(LORLANIX.ClassInterfaces.IModule module)
    {
        // Edit 6405 is shared with NACRS_RedBloodCell_Edits and runs from either element.
        Include(new NACRS_UnitRedBloodCells_6402(module, false));
        Include(new NACRS_UnitRedBloodCells_6405(module, false));
    }
}
