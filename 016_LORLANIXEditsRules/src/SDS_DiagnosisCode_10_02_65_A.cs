/*
 * Runs edit "10 02 65A" on the FK21104 field edits at the given occurrence, through the
 * edit-method object chosen by the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_DiagnosisCode_10_02_65_A(IModule module, bool externalOccurrence) : cEdit(module, "10 02 65A", externalOccurrence)
{
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // Nothing is checked if Create returns null.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_65_A(messages, occurrenceNumber, Module.Fields["FK21104"].FieldEdits());
    }
}
