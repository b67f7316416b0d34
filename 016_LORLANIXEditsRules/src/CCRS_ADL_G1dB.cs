/*
 * Checks field FK201110. Validate calls the fiscal-year rule set's CCRS_ADL_G1dB method and adds
 * the returned result to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;




public class CCRS_ADL_G1dB : cState
{
    public CCRS_ADL_G1dB(IModule module, bool externalOccurrence)
        : base(module, @"FK201110", externalOccurrence)
    {
    }
    
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        
        // Arguments are taken in this order: FK200602, then FK201109, the key CCRS_ADL_G1dA
        // checks. If Create returns null, null is included.
        var stateResult =CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ADL_G1dB(Module.ModuleElement.ModuleID,Module.Fields["FK200602"].FieldEdit(1),Module.Fields["FK201109"].FieldEdit(1));
        
        stateResults.Include(stateResult);
    }
}
