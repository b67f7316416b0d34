namespace LORLANIX.EditsRules;

/// <summary>
/// Standard edits for the NACRS data element Number of Previous Term Deliveries
/// </summary>
public class NACRS_NumberPreviousTermDeliveries_Edits : cEdits
{
    /// <summary>
    /// Constructor. Specifies the number of the edit to be run.
    /// </summary>
    /// <param name="module">IModule</param>
    public NACRS_NumberPreviousTermDeliveries_Edits(LORLANIX.ClassInterfaces.IModule module)
    {
        // This element has exactly two edits, and this set is the only place they are included.
        Include(new NACRS_PreviousTermDeliveries_6901(module, false));
        Include(new NACRS_PreviousTermDeliveries_6902(module, false));
    }
}
