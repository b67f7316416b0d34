namespace LORLANIX.EditsRules;

/// <summary>
/// Standard edits for the NACRS Data Element Blood Transfusion Indicator & Autologous Blood Transfusion Data Elements
/// </summary>
public class NACRS_BloodTransfusionIndicator_Edits : cEdits
{
    /// <summary>
    /// Constructor. Specifies the number of the edit to be run.
    /// </summary>
    /// <param name="module">IModule</param>
    public NACRS_BloodTransfusionIndicator_Edits(LORLANIX.ClassInterfaces.IModule module)
    {
        // Each edit gets its own instance bound to the same module, and the order of these Include
        // calls is the order in which the edits are added to this set.
        Include(new NACRS_BloodTransfusionIndicator_5701(module, false));
        Include(new NACRS_BloodTransfusionIndicator_W5701(module, false));
        Include(new NACRS_BloodTransfusionIndicator_5702(module, false));
        Include(new NACRS_BloodTransfusionIndicator_5705(module, false));
        Include(new NACRS_BloodTransfusionIndicator_5706(module, false));
        Include(new NACRS_BloodTransfusionIndicator_5707(module, false));
        // An autologous transfusion edit sits among the indicator edits, so this set also checks
        // the autologous element whenever the indicator is edited.
        Include(new NACRS_AutologousBloodTransfusion_6301(module, false));
        Include(new NACRS_BloodTransfusionIndicator_5708(module, false));

    }
}
