/*
 * Runs the fiscal-year provider-service check with the same inputs as the provider-number check:
 * one FK20014 entry, then FK21316, FK21317, FK21304, FK21309, FK21311, FK21320 and FK21323.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_InterventionProviderService : cState
{
    public SDS_InterventionProviderService(IModule module, bool externalOccurrence) : base(module, "FK21317", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
        // The argument order is the same as in SDS_InterventionProviderNumber; nothing runs when
        // Create gives null.
        stateMethods?.SDS_InterventionProviderService(
            stateResults,
            occurrenceNumber,
            Module.Fields["FK20014"].FieldEdit(1),
            Module.Fields["FK21316"].FieldEdits(),
            Module.Fields["FK21317"].FieldEdits(),
            Module.Fields["FK21304"].FieldEdits(),
            Module.Fields["FK21309"].FieldEdits(),
            Module.Fields["FK21311"].FieldEdits(),
            Module.Fields["FK21320"].FieldEdits(),
            Module.Fields["FK21323"].FieldEdits());
    }
}
