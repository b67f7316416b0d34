namespace LORLANIX.EditsRules;

/// <summary>
/// Standard edits for the NACRS data element Date of Last Menses
/// </summary>
public class NACRS_LastMensesDate_Edits : cEdits
{
    /// <summary>
    /// Constructor. Specifies the number of the edit to be run.
    /// </summary>
    /// <param name="module">IModule</param>
    public NACRS_LastMensesDate_Edits(LORLANIX.ClassInterfaces.IModule module)
    {
        // Edit 7401 is shared with NACRS_GestationalAge_Edits.
        Include(new NACRS_DateLastMenses_7401(module, false));
        Include(new NACRS_DateLastMenses_7402(module, false));
        Include(new NACRS_DateLastMenses_7403(module, false));
    }
}
