/*
 * Runs edit "10 04 05E" at the given occurrence, passing the FK21105 and FK21104 field edits plus
 * the single FK20405 edit from FieldEdit(1) to the fiscal year's edit-method object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_DiagnosisType_10_04_05_E(IModule module, bool externalOccurrence) : cEdit(module, "10 04 05E", externalOccurrence)
{
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // FK20405 is passed as one edit through FieldEdit(1), not as the whole set.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisType_10_04_05_E(messages, occurrenceNumber, Module.Fields[@"FK21105"].FieldEdits(), Module.Fields[@"FK21104"].FieldEdits(), Module.Fields["FK20405"].FieldEdit(1));
    }
}
