/*
 * Checks one occurrence through the fiscal-year rule set using a single FK20014 entry and seven
 * field sets, led by FK21316 and FK21317. The callee records its results in stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_InterventionProviderNumber : cState
{
    public SDS_InterventionProviderNumber(IModule module, bool externalOccurrence) : base(module, "FK21316", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
        // FK20014 is narrowed with FieldEdit(1), while the other arguments stay full collections.
        // The service-number check passes these same arguments in the same order.
        stateMethods?.SDS_InterventionProviderNumber(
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
