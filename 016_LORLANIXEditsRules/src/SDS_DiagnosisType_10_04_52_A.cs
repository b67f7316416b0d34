/*
 * Runs edit "10 04 52A" by passing the occurrence number and the FK21105 and FK21103 field edits
 * to the edit-method object built for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_DiagnosisType_10_04_52_A(IModule module, bool externalOccurrence) : cEdit(module, "10 04 52A", externalOccurrence)
{
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // Nothing is checked if Create returns null.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisType_10_04_52_A(messages, occurrenceNumber, Module.Fields[@"FK21105"].FieldEdits(), Module.Fields[@"FK21103"].FieldEdits());
    }
}
