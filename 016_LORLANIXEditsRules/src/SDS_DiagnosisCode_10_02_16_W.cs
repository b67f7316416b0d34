/*
 * Runs edit "10 02 16W" by passing the FK21104, FK21103 and FK21309 field edits to the edit-method
 * object that the factory builds for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_DiagnosisCode_10_02_16_W(IModule module, bool externalOccurrence) : cEdit(module, "10 02 16W", externalOccurrence)
{
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        if (ExternalOccurrence) occurrenceNumber = 0;
        // The three field edit sets go in the order FK21104, FK21103, FK21309, and the call is
        // skipped when Create returns null.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_16_W(messages, Module.Fields["FK21104"].FieldEdits(), Module.Fields["FK21103"].FieldEdits(), Module.Fields["FK21309"].FieldEdits());
    }
}
