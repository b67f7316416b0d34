/*
 * Runs edit "10 04 54" by passing the occurrence number and the FK21104 and FK21105 field edits to
 * the edit-method object built for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_DiagnosisType_10_04_54(IModule module, bool externalOccurrence) : cEdit(module, "10 04 54", externalOccurrence)
{
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // Nothing is checked if Create returns null.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisType_10_04_54(messages, occurrenceNumber, Module.Fields[@"FK21104"].FieldEdits(), Module.Fields[@"FK21105"].FieldEdits());
    }
}
