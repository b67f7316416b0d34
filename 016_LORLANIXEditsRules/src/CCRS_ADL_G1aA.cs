/*
 * Checks field FK201103. Validate takes the rule set for the record's fiscal year, calls its
 * CCRS_ADL_G1aA method and adds the result to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;




public class CCRS_ADL_G1aA : cState
{
    public CCRS_ADL_G1aA(IModule module, bool externalOccurrence)
        : base(module, @"FK201103", externalOccurrence)
    {
    }
    
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        
        // Only the module ID is passed. If Create returns null for the year, ?. skips the call and
        // Include receives null.
        var stateResult =CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ADL_G1aA(Module.ModuleElement.ModuleID);
        
        stateResults.Include(stateResult);
    }
}
