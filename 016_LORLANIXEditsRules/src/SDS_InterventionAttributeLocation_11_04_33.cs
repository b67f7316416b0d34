/*
 * Runs edit "11 04 33" by passing the occurrence number and the FK21312 and FK21309 field edits to
 * the edit-method object built for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_InterventionAttributeLocation_11_04_33(IModule module, bool externalOccurrence) : cEdit(module, "11 04 33", externalOccurrence)
{
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // Nothing is checked if Create returns null.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionAttributeLocation_11_04_33(messages, occurrenceNumber, Module.Fields[@"FK21312"].FieldEdits(), Module.Fields[@"FK21309"].FieldEdits());
    }
}
