/*
 * Checks field FK201105. Validate calls the fiscal-year rule set's CCRS_ADL_G1bA method and adds
 * the returned result to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;




public class CCRS_ADL_G1bA : cState
{
    public CCRS_ADL_G1bA(IModule module, bool externalOccurrence)
        : base(module, @"FK201105", externalOccurrence)
    {
    }
    
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        
        // Passes the module ID and FieldEdit(1) of FK200602. If Create returns null for the year,
        // ?. yields null for Include.
        var stateResult =CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ADL_G1bA(Module.ModuleElement.ModuleID,Module.Fields["FK200602"].FieldEdit(1));
        
        stateResults.Include(stateResult);
    }
}
