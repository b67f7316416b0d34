/*
 * Gets a verdict from the fiscal-year rule set using the period setting, one FK21609 entry, the
 * program setting and one FK21610 entry, then adds that returned value to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_NumberECT : cState
{
    public SDS_NumberECT(IModule module, bool externalOccurrence) : base(module, "FK21610", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

        // FK21609 is the key of SDS_ECTTreatment here, and both fields are narrowed with
        // FieldEdit(1).
        stateResults.Include(stateMethods?.SDS_NumberECT(
            Module.ModuleElement.RecordElement[eRecordSettingKey.PERIODID],
            Module.Fields["FK21609"].FieldEdit(1),
            Module.ModuleElement.RecordElement[eRecordSettingKey.PROGRAMID],
            Module.Fields["FK21610"].FieldEdit(1)));
    }
}
