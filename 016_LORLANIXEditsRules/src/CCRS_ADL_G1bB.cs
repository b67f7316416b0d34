/*
 * Checks field FK201106. Validate calls the fiscal-year rule set's CCRS_ADL_G1bB method and adds
 * the returned result to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;




public class CCRS_ADL_G1bB : cState
{
    public CCRS_ADL_G1bB(IModule module, bool externalOccurrence)
        : base(module, @"FK201106", externalOccurrence)
    {
    }
    
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        
        // Reads FieldEdit(1) of FK201105, the key CCRS_ADL_G1bA is built with. If Create returns
        // null, null goes to Include.
        var stateResult =CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ADL_G1bB(Module.ModuleElement.ModuleID,Module.Fields["FK201105"].FieldEdit(1));
        
        stateResults.Include(stateResult);
    }
}
