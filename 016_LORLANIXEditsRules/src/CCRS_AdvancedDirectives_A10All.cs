/*
 * Runs the fiscal-year CCRS A10All check on this module's ID for field FK200242. If the factory
 * returns null, the null-conditional call leaves results null, and that null is still passed to
 * Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class CCRS_AdvancedDirectives_A10All : cState
{
    public CCRS_AdvancedDirectives_A10All(IModule module, bool externalOccurrence) : base(module, "FK200242", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var results = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .CCRS_AdvancedDirectives_A10All(Module.ModuleElement.ModuleID); 
        stateResults.Include(results);
    }
}
