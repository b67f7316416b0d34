/*
 * Checks field FK200951. Validate picks the rule set for the record's fiscal year, calls its
 * CCRS_ChangeBehaviouralSymptoms_E5 method and adds the result to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;




public class CCRS_ChangeBehaviouralSymptoms_E5 : cState
{
    public CCRS_ChangeBehaviouralSymptoms_E5(IModule module, bool externalOccurrence)
        : base(module, @"FK200951", externalOccurrence)
    {
    }
    
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        
        // Passes the module ID and FieldEdit(1) of FK200602. If Create returns null, the ?.
        // operator skips the call and Include gets null.
        var stateResult =CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ChangeBehaviouralSymptoms_E5(Module.ModuleElement.ModuleID,Module.Fields["FK200602"].FieldEdit(1));
        
        stateResults.Include(stateResult);
    }
}
