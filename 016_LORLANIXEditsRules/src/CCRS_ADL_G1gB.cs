/*
 * Checks field FK201116. Validate calls the fiscal-year rule set's CCRS_ADL_G1gB method and adds
 * the returned result to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;




public class CCRS_ADL_G1gB : cState
{
    public CCRS_ADL_G1gB(IModule module, bool externalOccurrence)
        : base(module, @"FK201116", externalOccurrence)
    {
    }
    
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        
        // Reads FieldEdit(1) of FK201115, the key CCRS_ADL_G1gA is built with. If Create returns
        // null, null goes to Include.
        var stateResult =CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ADL_G1gB(Module.ModuleElement.ModuleID,Module.Fields["FK201115"].FieldEdit(1));
        
        stateResults.Include(stateResult);
    }
}
