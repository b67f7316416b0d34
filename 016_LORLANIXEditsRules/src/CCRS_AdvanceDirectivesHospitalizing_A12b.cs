/*
 * Checks the field keyed FK200256: the record's fiscal year picks a CCRS state method set, that
 * set's A12b check runs on this module's ID, and stateResults.Include receives the outcome.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class CCRS_AdvanceDirectivesHospitalizing_A12b : cState
{
    public CCRS_AdvanceDirectivesHospitalizing_A12b(IModule module, bool externalOccurrence) : base(module, "FK200256", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var results = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .CCRS_AdvanceDirectivesHospitalizing_A12b(Module.ModuleElement.ModuleID); 
        stateResults.Include(results);
    }
}
