/*
 * Checks field FK201114. Validate calls the fiscal-year rule set's CCRS_ADL_G1fB method and adds
 * the returned result to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;




public class CCRS_ADL_G1fB : cState
{
    public CCRS_ADL_G1fB(IModule module, bool externalOccurrence)
        : base(module, @"FK201114", externalOccurrence)
    {
    }
    
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        
        // Arguments are taken in this order: FK200602, then FK201113, the key CCRS_ADL_G1fA
        // checks. If Create returns null, null is included.
        var stateResult =CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ADL_G1fB(Module.ModuleElement.ModuleID,Module.Fields["FK200602"].FieldEdit(1),Module.Fields["FK201113"].FieldEdit(1));
        
        stateResults.Include(stateResult);
    }
}
