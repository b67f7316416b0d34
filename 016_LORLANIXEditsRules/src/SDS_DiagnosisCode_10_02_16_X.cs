/*
 * Runs edit "10 02 16X" by passing the FK21103 and FK21104 field edits to the edit-method object
 * that the factory builds for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_DiagnosisCode_10_02_16_X(IModule module, bool externalOccurrence) : cEdit(module, "10 02 16X", externalOccurrence)
{
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        if (ExternalOccurrence) occurrenceNumber = 0;
        // FK21103 is passed before FK21104, the reverse of the order used for edit 16Y, and the
        // call is skipped when Create returns null.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_16_X(messages, Module.Fields[@"FK21103"].FieldEdits(), Module.Fields[@"FK21104"].FieldEdits());
    }
}
