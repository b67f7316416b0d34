/*
 * Checks field FK200322 by running the fiscal-year CCRS AB8 method on the module ID and on the
 * HCN_TYPE record setting as a string, then handing the outcome to stateResults.Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CCRS_Language_AB8 : cState
{
    public CCRS_Language_AB8(IModule module, bool externalOccurrence) : base(module, "FK200322", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var results = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .CCRS_Language_AB8(Module.ModuleElement.ModuleID,
            Module.ModuleElement.RecordElement[eRecordSettingKey.HCN_TYPE].ToString()); 
        stateResults.Include(results);
    }
}
