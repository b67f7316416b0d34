/*
 * Calls SDS_ProjectDataField10 for one occurrence with the FK21703 and FK21713 field sets plus
 * FK21710, the key of SDS_Question7. The callee records results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_Question10 : cState
{
    public SDS_Question10(IModule module, bool externalOccurrence) : base(module, "FK21713", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
        // Unlike Question1 and Questions 7 to 9, the occurrence index is passed unchanged even for
        // external occurrences.
        stateMethods?.SDS_ProjectDataField10(
            stateResults,
            occurrenceNumber,
            Module.Fields["FK21703"].FieldEdits(),
            Module.Fields["FK21713"].FieldEdits(),
            Module.Fields["FK21710"].FieldEdits());
    }
}
