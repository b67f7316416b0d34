/*
 * Runs edit "10 02 16M" by passing the FK21309, FK21311, FK21104 and FK21105 field edits to the
 * edit-method object that the factory builds for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_DiagnosisCode_10_02_16_M(IModule module, bool externalOccurrence) : cEdit(module, "10 02 16M", externalOccurrence)
{
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // No occurrence number is passed, and the check is skipped when Create returns null.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_16_M(messages, Module.Fields[@"FK21309"].FieldEdits(), Module.Fields[@"FK21311"].FieldEdits(), Module.Fields[@"FK21104"].FieldEdits(), Module.Fields[@"FK21105"].FieldEdits());
    }
}
