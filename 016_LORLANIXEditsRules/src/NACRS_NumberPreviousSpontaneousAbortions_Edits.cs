namespace LORLANIX.EditsRules;

/// <summary>
/// Standard edits for the NACRS data element Number of Previous Spontaneous Abortions
/// </summary>
public class NACRS_NumberPreviousSpontaneousAbortions_Edits : cEdits
{
    /// <summary>
    /// Constructor. Specifies the number of the edit to be run.
    /// </summary>
    /// <param name="module">IModule</param>
    public NACRS_NumberPreviousSpontaneousAbortions_Edits(LORLANIX.ClassInterfaces.IModule module)
    {
        // This element has exactly two edits, and this set is the only place they are included.
        Include(new NACRS_PreviousSpontaneousAbortions_7101(module, false));
        Include(new NACRS_PreviousSpontaneousAbortions_7102(module, false));
    }
}
