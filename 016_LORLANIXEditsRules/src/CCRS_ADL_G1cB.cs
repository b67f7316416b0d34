/*
 * Checks field FK201108. Validate calls the fiscal-year rule set's CCRS_ADL_G1cB method and adds
 * the returned result to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;




public class CCRS_ADL_G1cB : cState
{
    public CCRS_ADL_G1cB(IModule module, bool externalOccurrence)
        : base(module, @"FK201108", externalOccurrence)
    {
    }
    
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        
        // Arguments are taken in this order: FK200602, then FK201107, the key CCRS_ADL_G1cA
        // checks. If Create returns null, null is included.
        var stateResult =CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ADL_G1cB(Module.ModuleElement.ModuleID,Module.Fields["FK200602"].FieldEdit(1),Module.Fields["FK201107"].FieldEdit(1));
        
        stateResults.Include(stateResult);
    }
}
