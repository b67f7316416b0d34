/*
 * Runs edit "10 02 16V" by passing the FK21104 and then the FK21106 field edits, with no
 * occurrence number, to the edit-method object built for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_DiagnosisCode_10_02_16_V(IModule module, bool externalOccurrence) : cEdit(module, "10 02 16V", externalOccurrence)
{
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // The argument order is FK21104 first, then FK21106.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_16_V(messages, Module.Fields["FK21104"].FieldEdits(), Module.Fields["FK21106"].FieldEdits());
    }
}
