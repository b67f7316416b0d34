/*
 * Runs edit "10 02 16Y" by passing the FK21104 and FK21103 field edits to the edit-method object
 * that the factory builds for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_DiagnosisCode_10_02_16_Y(IModule module, bool externalOccurrence) : cEdit(module, "10 02 16Y", externalOccurrence)
{
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        if (ExternalOccurrence) occurrenceNumber = 0;
        // FK21104 is passed first here, and the call is skipped when Create returns null.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_16_Y(messages, Module.Fields["FK21104"].FieldEdits(), Module.Fields["FK21103"].FieldEdits());
    }
}
