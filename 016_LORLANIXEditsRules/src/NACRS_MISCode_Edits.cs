namespace LORLANIX.EditsRules;

/// <summary>
/// Standard edits for the NACRS data element MIS Code
/// </summary>
public class NACRS_MISCode_Edits : cEdits
{
    /// <summary>
    /// Constructor. Specifies the number of the edit to be run.
    /// </summary>
    /// <param name="module">IModule</param>
    public NACRS_MISCode_Edits(LORLANIX.ClassInterfaces.IModule module)
    {
        // This element has a single edit.
        Include(new NACRS_MISAccountCode_75a05(module, false));
    }
}
