namespace LORLANIX.EditsRules;

/// <summary>
/// Standard edits for the NACRS data element Number of Previous Pre-term Deliveries
/// </summary>
public class NACRS_NumberPreviousPreTermDeliveries_Edits : cEdits
{
    /// <summary>
    /// Constructor. Specifies the number of the edit to be run.
    /// </summary>
    /// <param name="module">IModule</param>
    public NACRS_NumberPreviousPreTermDeliveries_Edits(LORLANIX.ClassInterfaces.IModule module)
    {
        // This element has exactly two edits, and this set is the only place they are included.
        Include(new NACRS_PreviousPreTermDeliveries_7001(module, false));
        Include(new NACRS_PreviousPreTermDeliveries_7002(module, false));
    }
}
