/*
 * Sends one occurrence to the fiscal-year rule set's anaesthetic-technique check, which writes
 * into stateResults itself instead of returning a value.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_AnaestheticTechnique : cState
{
    public SDS_AnaestheticTechnique(IModule module, bool externalOccurrence) : base(module, "FK21319", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
        // Three complete FieldEdits() sets go over with occurrenceNumber, and the whole call is
        // skipped when Create returns null.
        stateMethods?.SDS_AnaestheticTechnique(
            stateResults,
            occurrenceNumber,
            Module.Fields["FK21304"].FieldEdits(),
            Module.Fields["FK21309"].FieldEdits(),
            Module.Fields["FK21319"].FieldEdits());
    }
}
