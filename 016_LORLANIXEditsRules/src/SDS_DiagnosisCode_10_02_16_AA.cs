/*
 * Runs edit "10 02 16AA" by passing the messages sink and the FK21104 field edits to the
 * edit-method object that the factory builds for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_DiagnosisCode_10_02_16_AA(IModule module, bool externalOccurrence) : cEdit(module, "10 02 16AA", externalOccurrence)
{
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        if (ExternalOccurrence) occurrenceNumber = 0;
        // The occurrence number is not an argument here.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_16_AA(messages, Module.Fields["FK21104"].FieldEdits());
    }
}
