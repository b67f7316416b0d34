/*
 * Validates one occurrence through the fiscal-year rule set using a single FK20014 entry and six
 * full field sets, ending with FK21318. The callee writes any findings straight into stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_Anaesthetist : cState
{
    public SDS_Anaesthetist(IModule module, bool externalOccurrence) : base(module, "FK21318", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        // With ExternalOccurrence set, the callee always receives occurrence 0 whatever the caller
        // passed; for example, an incoming 3 becomes 0.
        if (ExternalOccurrence)
        {
            occurrenceNumber = 0;
        }

        var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
        // Only FK20014 is narrowed to FieldEdit(1); every other argument is a whole collection.
        stateMethods?.SDS_Anaesthetist(
            stateResults,
            occurrenceNumber,
            Module.Fields["FK20014"].FieldEdit(1),
            Module.Fields["FK21304"].FieldEdits(),
            Module.Fields["FK21309"].FieldEdits(),
            Module.Fields["FK21311"].FieldEdits(),
            Module.Fields["FK21320"].FieldEdits(),
            Module.Fields["FK21319"].FieldEdits(),
            Module.Fields["FK21318"].FieldEdits());
    }
}
