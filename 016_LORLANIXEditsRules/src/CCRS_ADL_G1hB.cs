/*
 * Checks field FK201118. Validate calls the fiscal-year rule set's CCRS_ADL_G1hB method and adds
 * the returned result to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;




public class CCRS_ADL_G1hB : cState
{
    public CCRS_ADL_G1hB(IModule module, bool externalOccurrence)
        : base(module, @"FK201118", externalOccurrence)
    {
    }
    
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        
        // Reads FieldEdit(1) of FK201117, the key CCRS_ADL_G1hA is built with. If Create returns
        // null, null goes to Include.
        var stateResult =CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ADL_G1hB(Module.ModuleElement.ModuleID,Module.Fields["FK201117"].FieldEdit(1));
        
        stateResults.Include(stateResult);
    }
}
