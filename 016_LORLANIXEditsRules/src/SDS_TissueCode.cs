/*
 * Passes the FK21309 and FK21315 field sets with the occurrence index to the fiscal-year
 * tissue-code check, which records results itself.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_TissueCode : cState
{
    public SDS_TissueCode(IModule module, bool externalOccurrence) : base(module, "FK21315", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
        // The call is skipped when Create returns null.
        stateMethods?.SDS_TissueCode(
            stateResults,
            occurrenceNumber,
            Module.Fields["FK21309"].FieldEdits(),
            Module.Fields["FK21315"].FieldEdits());
    }
}
