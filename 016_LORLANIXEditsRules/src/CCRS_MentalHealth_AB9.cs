/*
 * Checks field FK200323 by running the fiscal-year CCRS AB9 method on the module ID and on the
 * HCN_TYPE record setting as a string, then handing the outcome to stateResults.Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CCRS_MentalHealth_AB9 : cState
{
    public CCRS_MentalHealth_AB9(IModule module, bool externalOccurrence) : base(module, "FK200323", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var results = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .CCRS_MentalHealth_AB9(Module.ModuleElement.ModuleID,
            Module.ModuleElement.RecordElement[eRecordSettingKey.HCN_TYPE].ToString()); 
        stateResults.Include(results);
    }
}
