/*
 * Checks field FK200305 by calling the AB3 method of the fiscal-year CCRS state set with the
 * module ID and the HCN_TYPE record setting converted to a string, then including the outcome.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CCRS_LiveAlone_AB3 : cState
{
    public CCRS_LiveAlone_AB3(IModule module, bool externalOccurrence) : base(module, "FK200305", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var results = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .CCRS_LiveAlone_AB3(Module.ModuleElement.ModuleID,
            Module.ModuleElement.RecordElement[eRecordSettingKey.HCN_TYPE].ToString()); 
        stateResults.Include(results);
    }
}
