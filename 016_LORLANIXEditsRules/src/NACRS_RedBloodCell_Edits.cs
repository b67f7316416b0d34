namespace LORLANIX.EditsRules;

/// <summary>
/// Standard edits for the NACRS data element Transfused Red Blood Cell Component
/// </summary>
public class NACRS_RedBloodCell_Edits : cEdits
{
    /// <summary>
    /// Constructor. Specifies the number of the edit to be run.
    /// </summary>
    /// <param name="module">IModule</param>
    public NACRS_RedBloodCell_Edits(LORLANIX.ClassInterfaces.IModule module)
    {
        // Edits 5705 and 5706 also appear in the platelet, plasma, albumin, other blood and
        // autologous sets, so a change to either affects every component set.
        Include(new NACRS_BloodTransfusionIndicator_5705(module, false));
        Include(new NACRS_BloodTransfusionIndicator_5706(module, false));
        Include(new NACRS_TransfusedRedCellComponent_5802(module, false));
        Include(new NACRS_TransfusedRedCellComponent_5803(module, false));
        // Edit 6305 is shared with the platelet, plasma, albumin, other blood and autologous sets.
        Include(new NACRS_AutologousBloodTransfusion_6305(module, false));
        // Edit 6405 also appears in NACRS_RedBloodUnit_Edits, so the component and unit count
        // elements both run it.
        Include(new NACRS_UnitRedBloodCells_6405(module, false));
    }
}
