namespace LORLANIX.EditsRules;

/// <summary>
/// Standard edits for the NACRS data element Gestational Age
/// </summary>
public class NACRS_GestationalAge_Edits : cEdits
{
    /// <summary>
    /// Constructor. Specifies the number of the edit to be run.
    /// </summary>
    /// <param name="module">IModule</param>
    public NACRS_GestationalAge_Edits(LORLANIX.ClassInterfaces.IModule module)
    {
        Include(new NACRS_GestationalAge_7301(module, false));
        Include(new NACRS_GestationalAge_7302(module, false));
        // The last menses edit 7401 also runs here, so editing gestational age also checks it.
        Include(new NACRS_DateLastMenses_7401(module, false));
        // The W-prefixed edit is added after the last menses edit rather than next to 7301.
        Include(new NACRS_GestationalAge_W7301(module, false));
    }
}
