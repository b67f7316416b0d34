/*
 * Hands the FK21703 and FK21707 field sets and the occurrence index, unchanged, to
 * SDS_ProjectDataField4; the callee records any result.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_Question4 : cState
{
    public SDS_Question4(IModule module, bool externalOccurrence) : base(module, "FK21707", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
        // Nothing happens when Create returns null.
        stateMethods?.SDS_ProjectDataField4(
            stateResults,
            occurrenceNumber,
            Module.Fields["FK21703"].FieldEdits(),
            Module.Fields["FK21707"].FieldEdits());
    }
}
