/*
 * Has the fiscal-year rule set evaluate the PERIODID and LHDID record settings, then feeds the
 * returned outcome into stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_EmploymentStatus : cState
{
    public SDS_EmploymentStatus(IModule module, bool externalOccurrence) : base(module, "FK21612", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

        // When Create gives null, the argument to Include is null.
        stateResults.Include(stateMethods?.SDS_EmploymentStatus(
            Module.ModuleElement.RecordElement[eRecordSettingKey.PERIODID],
            Module.ModuleElement.RecordElement[eRecordSettingKey.LHDID]));
    }
}
