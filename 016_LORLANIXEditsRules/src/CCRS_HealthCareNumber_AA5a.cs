/*
 * Checks field FK200130 with the fiscal-year CCRS AA5a method. As in AA5b, the HCN_TYPE record
 * setting is passed unconverted rather than as a string, alongside the module ID, and the outcome
 * is then included.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class CCRS_HealthCareNumber_AA5a : cState
{
    public CCRS_HealthCareNumber_AA5a(IModule module, bool externalOccurrence) : base(module, "FK200130", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var results = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
             .CCRS_HealthCareNumber_AA5a(Module.ModuleElement.ModuleID,
             Module.ModuleElement.RecordElement[eRecordSettingKey.HCN_TYPE]); 
        stateResults.Include(results);
    }
}
