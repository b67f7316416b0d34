/*
 * Checks field FK201112. Validate calls the fiscal-year rule set's CCRS_ADL_G1eB method and adds
 * the returned result to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;




public class CCRS_ADL_G1eB : cState
{
    public CCRS_ADL_G1eB(IModule module, bool externalOccurrence)
        : base(module, @"FK201112", externalOccurrence)
    {
    }
    
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        
        // Arguments are taken in this order: FK200602, then FK201111, the key CCRS_ADL_G1eA
        // checks. If Create returns null, null is included.
        var stateResult =CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ADL_G1eB(Module.ModuleElement.ModuleID,Module.Fields["FK200602"].FieldEdit(1),Module.Fields["FK201111"].FieldEdit(1));
        
        stateResults.Include(stateResult);
    }
}
