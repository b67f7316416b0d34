/*
 * Validates one occurrence through the fiscal-year rule set, which gets eighteen field sets:
 * FK21304 to FK21308 and FK21311 to FK21323. Neither FK21309, the key given to the base, nor
 * FK21310 is among them. The callee writes its findings straight into stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_InterventionCode : cState
{
    public SDS_InterventionCode(IModule module, bool externalOccurrence) : base(module, "FK21309", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
        // All arguments after occurrenceNumber come from the same FieldEdits() call, so a
        // reordered list would still compile but would hand each value to the wrong parameter. A
        // null rule set skips the call.
        stateMethods?.SDS_InterventionCode(
            stateResults,
            occurrenceNumber,
            Module.Fields["FK21304"].FieldEdits(),
            Module.Fields["FK21305"].FieldEdits(),
            Module.Fields["FK21306"].FieldEdits(),
            Module.Fields["FK21307"].FieldEdits(),
            Module.Fields["FK21308"].FieldEdits(),
            Module.Fields["FK21311"].FieldEdits(),
            Module.Fields["FK21312"].FieldEdits(),
            Module.Fields["FK21313"].FieldEdits(),
            Module.Fields["FK21314"].FieldEdits(),
            Module.Fields["FK21315"].FieldEdits(),
            Module.Fields["FK21316"].FieldEdits(),
            Module.Fields["FK21317"].FieldEdits(),
            Module.Fields["FK21318"].FieldEdits(),
            Module.Fields["FK21319"].FieldEdits(),
            Module.Fields["FK21320"].FieldEdits(),
            Module.Fields["FK21321"].FieldEdits(),
            Module.Fields["FK21322"].FieldEdits(),
            Module.Fields["FK21323"].FieldEdits());
    }
}
