/*
 * Checks field FK200232 with the fiscal-year CCRS A7k method on the module ID alone. The A7a to
 * A7j rules each pass this field's first edit to their own checks.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class CCRS_ResponsiblePayment_A7k : cState
{
    public CCRS_ResponsiblePayment_A7k(IModule module, bool externalOccurrence) : base(module, "FK200232", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var results = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
             .CCRS_ResponsiblePayment_A7k(Module.ModuleElement.ModuleID); 
        stateResults.Include(results);
    }
}
