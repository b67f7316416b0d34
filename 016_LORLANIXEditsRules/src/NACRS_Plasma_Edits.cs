namespace LORLANIX.EditsRules;

/// <summary>
/// Standard edits for the NACRS data element Transfused Plasma Component
/// </summary>
public class NACRS_Plasma_Edits : cEdits
{
    /// <summary>
    /// Constructor. Specifies the number of the edit to be run.
    /// </summary>
    /// <param name="module">IModule</param>
    public NACRS_Plasma_Edits(LORLANIX.ClassInterfaces.IModule module)
    {
        // The first two edits are the shared indicator edits that open every component set.
        Include(new NACRS_BloodTransfusionIndicator_5705(module, false));
        Include(new NACRS_BloodTransfusionIndicator_5706(module, false));
        Include(new NACRS_TransfusedPlasmaComponent_6002(module, false));
        Include(new NACRS_TransfusedPlasmaComponent_6006(module, false));
        Include(new NACRS_AutologousBloodTransfusion_6305(module, false));
        // Edit 6605 also appears in NACRS_PlasmaUnit_Edits, so both plasma elements run it.
        Include(new NACRS_UnitPlasma_6605(module, false));
    }
}
