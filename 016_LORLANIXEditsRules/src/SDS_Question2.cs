/*
 * Calls SDS_ProjectDataField2 with the FK21703 and FK21705 field sets, after forcing the
 * occurrence index to 0 for external occurrences.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_Question2 : cState
{
    public SDS_Question2(IModule module, bool externalOccurrence) : base(module, "FK21705", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        // External occurrences always reach the callee as occurrence 0.
        if (ExternalOccurrence) occurrenceNumber = 0;
        var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
        // Skipped when Create returns null.
        stateMethods?.SDS_ProjectDataField2(
            stateResults,
            occurrenceNumber,
            Module.Fields["FK21703"].FieldEdits(),
            Module.Fields["FK21705"].FieldEdits());
    }
}
