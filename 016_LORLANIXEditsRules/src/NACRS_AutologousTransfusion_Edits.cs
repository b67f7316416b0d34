namespace LORLANIX.EditsRules;

/// <summary>
/// Standard edits for the NACRS data element Autologous Blood Transfusion
/// </summary>
public class NACRS_AutologousTransfusion_Edits : cEdits
{
    /// <summary>
    /// Constructor. Specifies the number of the edit to be run.
    /// </summary>
    /// <param name="module">IModule</param>
    public NACRS_AutologousTransfusion_Edits(LORLANIX.ClassInterfaces.IModule module)
    {
        // This set reuses the indicator edits 5705, 5706 and 5708 as well as the autologous edit
        // 6301 from NACRS_BloodTransfusionIndicator_Edits.
        Include(new NACRS_BloodTransfusionIndicator_5705(module, false));
        Include(new NACRS_BloodTransfusionIndicator_5706(module, false));
        Include(new NACRS_AutologousBloodTransfusion_6301(module, false));
        Include(new NACRS_AutologousBloodTransfusion_6302(module, false));
        Include(new NACRS_AutologousBloodTransfusion_6303(module, false));
        Include(new NACRS_AutologousBloodTransfusion_6305(module, false));
        // Edit 5708 is placed after the autologous edits here, matching its position in
        // NACRS_BloodTransfusionIndicator_Edits.
        Include(new NACRS_BloodTransfusionIndicator_5708(module, false));

    }
}
