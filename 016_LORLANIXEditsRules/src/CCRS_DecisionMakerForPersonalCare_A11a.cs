/*
 * Checks field FK200252: the CCRS state method set for the record's fiscal year runs its A11a
 * check on this module's ID, and stateResults.Include takes whatever that check returns.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class CCRS_DecisionMakerForPersonalCare_A11a : cState
{
    public CCRS_DecisionMakerForPersonalCare_A11a(IModule module, bool externalOccurrence) : base(module, "FK200252", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var results = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .CCRS_DecisionMakerForPersonalCare_A11a(Module.ModuleElement.ModuleID); 
        stateResults.Include(results);
    }
}
