namespace LORLANIX.EditsRules;

/// <summary>
/// Standard edits for the NACRS data element Number of Previous Therapeutic Abortions
/// </summary>
public class NACRS_NumberPreviousTherapeuticAbortions_Edits : cEdits
{
    /// <summary>
    /// Constructor. Specifies the number of the edit to be run.
    /// </summary>
    /// <param name="module">IModule</param>
    public NACRS_NumberPreviousTherapeuticAbortions_Edits(LORLANIX.ClassInterfaces.IModule module)
    {
        // This element has exactly two edits, and this set is the only place they are included.
        Include(new NACRS_PreviousTherapeuticAbortions_7201(module, false));
        Include(new NACRS_PreviousTherapeuticAbortions_7202(module, false));
    }
}
