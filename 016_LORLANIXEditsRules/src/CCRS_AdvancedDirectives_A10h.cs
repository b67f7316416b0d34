/*
 * Checks field FK200250 by calling the A10h method of the fiscal-year CCRS state set with the
 * module ID and passing whatever it returns to stateResults.Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class CCRS_AdvancedDirectives_A10h : cState
{
    public CCRS_AdvancedDirectives_A10h(IModule module, bool externalOccurrence) : base(module, "FK200250", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var results = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .CCRS_AdvancedDirectives_A10h(Module.ModuleElement.ModuleID); 
        stateResults.Include(results);
    }
}
