/*
 * Validates one occurrence via the fiscal-year rule set using FK21304 and FK21320, the key used by
 * SDS_OOHIndicator. The callee records results itself.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_OOHInstitution : cState
{
    public SDS_OOHInstitution(IModule module, bool externalOccurrence) : base(module, "FK21321", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
        // Argument order is FK21304 then FK21320; a null rule set skips the call.
        stateMethods?.SDS_OOHInstitution(
            stateResults,
            occurrenceNumber,
            Module.Fields["FK21304"].FieldEdits(),
            Module.Fields["FK21320"].FieldEdits());
    }
}
