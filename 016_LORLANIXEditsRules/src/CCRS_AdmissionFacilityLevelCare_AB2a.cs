/*
 * Checks the field keyed FK200303: the record's fiscal year selects a set of CCRS state methods,
 * their AB2a check runs on this module's ID, and stateResults.Include receives the outcome. The
 * AB2b rule also reads this field.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CCRS_AdmissionFacilityLevelCare_AB2a : cState
{
    public CCRS_AdmissionFacilityLevelCare_AB2a(IModule module, bool externalOccurrence) : base(module, "FK200303", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var results = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .CCRS_AdmissionFacilityLevelCare_AB2a(Module.ModuleElement.ModuleID);
        stateResults.Include(results);
    }
}
