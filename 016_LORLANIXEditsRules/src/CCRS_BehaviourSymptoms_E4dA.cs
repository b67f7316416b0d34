/*
 * Checks field FK200938. Validate picks the rule set for the record's fiscal year, calls its
 * CCRS_BehaviourSymptoms_E4dA method and adds the result to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;




public class CCRS_BehaviourSymptoms_E4dA : cState
{
    public CCRS_BehaviourSymptoms_E4dA(IModule module, bool externalOccurrence)
        : base(module, @"FK200938", externalOccurrence)
    {
    }
    
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        
        // Passes the module ID and FieldEdit(1) of FK200602. If Create returns null, the ?.
        // operator skips the call and Include gets null.
        var stateResult =CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_BehaviourSymptoms_E4dA(Module.ModuleElement.ModuleID,Module.Fields["FK200602"].FieldEdit(1));
        
        stateResults.Include(stateResult);
    }
}
