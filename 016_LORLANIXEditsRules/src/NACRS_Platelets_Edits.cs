namespace LORLANIX.EditsRules;

/// <summary>
/// Standard edits for the NACRS data element Transfused Platelet Component
/// </summary>
public class NACRS_Platelets_Edits : cEdits
{
    /// <summary>
    /// Constructor. Specifies the number of the edit to be run.
    /// </summary>
    /// <param name="module">IModule</param>
    public NACRS_Platelets_Edits(LORLANIX.ClassInterfaces.IModule module)
    {
        // The first two edits are the same shared indicator edits used by every component set.
        Include(new NACRS_BloodTransfusionIndicator_5705(module, false));
        Include(new NACRS_BloodTransfusionIndicator_5706(module, false));
        Include(new NACRS_TransfusedPlateletComponent_5902(module, false));
        Include(new NACRS_TransfusedPlateletComponent_5903(module, false));
        Include(new NACRS_AutologousBloodTransfusion_6305(module, false));
        // Edit 6505 also appears in NACRS_PlateletsUnit_Edits, so both platelet elements run it.
        Include(new NACRS_UnitPlatelets_6505(module, false));
    }
}
