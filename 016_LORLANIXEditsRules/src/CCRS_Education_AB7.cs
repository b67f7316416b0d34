/*
 * Checks field FK200321 by running the fiscal-year CCRS AB7 method on the module ID and on the
 * record's HCN_TYPE setting converted to a string, then passing the outcome to
 * stateResults.Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CCRS_Education_AB7 : cState
{
    public CCRS_Education_AB7(IModule module, bool externalOccurrence) : base(module, "FK200321", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var results = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .CCRS_Education_AB7(Module.ModuleElement.ModuleID,
            Module.ModuleElement.RecordElement[eRecordSettingKey.HCN_TYPE].ToString()); 
        stateResults.Include(results);
    }
}
