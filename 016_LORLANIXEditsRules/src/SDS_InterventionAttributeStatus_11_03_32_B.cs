/*
 * Runs edit "11 03 32B" by passing the occurrence number and the FK21309, FK21311 and FK21304
 * field edits to the edit-method object built for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_InterventionAttributeStatus_11_03_32_B(IModule module, bool externalOccurrence) : cEdit(module, "11 03 32B", externalOccurrence)
{
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // Nothing is checked if Create returns null.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionAttributeStatus_11_03_32_B(messages, occurrenceNumber, Module.Fields[@"FK21309"].FieldEdits(), Module.Fields[@"FK21311"].FieldEdits(), Module.Fields[@"FK21304"].FieldEdits());
    }
}
