/*
 * Gets a verdict from the fiscal-year rule set based only on the record's PERIODID and LHDID
 * settings, then adds it to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_ECTTreatment : cState
{
    public SDS_ECTTreatment(IModule module, bool externalOccurrence) : base(module, "FK21609", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

        // Include is still called, with null, when Create returns null.
        stateResults.Include(stateMethods?.SDS_ECTTreatment(
            Module.ModuleElement.RecordElement[eRecordSettingKey.PERIODID],
            Module.ModuleElement.RecordElement[eRecordSettingKey.LHDID]));
    }
}
