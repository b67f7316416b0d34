/*
 * Checks field FK201104. Validate calls the fiscal-year rule set's CCRS_ADL_G1aB method and adds
 * the returned result to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;




public class CCRS_ADL_G1aB : cState
{
    public CCRS_ADL_G1aB(IModule module, bool externalOccurrence)
        : base(module, @"FK201104", externalOccurrence)
    {
    }
    
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        
        // Reads FieldEdit(1) of FK201103, the key CCRS_ADL_G1aA is built with. If Create returns
        // null, no rule runs and null is included.
        var stateResult =CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ADL_G1aB(Module.ModuleElement.ModuleID,Module.Fields["FK201103"].FieldEdit(1));
        
        stateResults.Include(stateResult);
    }
}
