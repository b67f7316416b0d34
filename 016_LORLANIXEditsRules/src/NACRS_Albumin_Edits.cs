namespace LORLANIX.EditsRules;

/// <summary>
/// Standard edits for the NACRS data element Transfused Albumin Component
/// </summary>
public class NACRS_Albumin_Edits : cEdits
{
    /// <summary>
    /// Constructor. Specifies the number of the edit to be run.
    /// </summary>
    /// <param name="module">IModule</param>
    public NACRS_Albumin_Edits(LORLANIX.ClassInterfaces.IModule module)
    {
        // The first two edits are the shared indicator edits that open every component set.
        Include(new NACRS_BloodTransfusionIndicator_5705(module, false));
        Include(new NACRS_BloodTransfusionIndicator_5706(module, false));
        Include(new NACRS_TransfusedAlbuminComponent_6102(module, false));
        Include(new NACRS_TransfusedAlbuminComponent_6103(module, false));
        Include(new NACRS_AutologousBloodTransfusion_6305(module, false));
        // Edit 6705 also appears in NACRS_AlbuminUnit_Edits, so both albumin elements run it.
        Include(new NACRS_UnitAlbumin_6705(module, false));
    }
}
