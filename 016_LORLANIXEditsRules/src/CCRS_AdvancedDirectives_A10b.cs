/*
 * Checks field FK200244 by calling the A10b method of the fiscal-year CCRS state set with the
 * module ID and passing whatever it returns to stateResults.Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class CCRS_AdvancedDirectives_A10b : cState
{
    public CCRS_AdvancedDirectives_A10b(IModule module, bool externalOccurrence) : base(module, "FK200244", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var results = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .CCRS_AdvancedDirectives_A10b(Module.ModuleElement.ModuleID); 
        stateResults.Include(results);
    }
}
