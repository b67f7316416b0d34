/*
 * Runs edit "11 05 34" by passing the occurrence number and the FK21309 and FK21313 field edits to
 * the edit-method object built for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_InterventionAttributeExtent_11_05_34(IModule module, bool externalOccurrence) : cEdit(module, "11 05 34", externalOccurrence)
{
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // Nothing is checked if Create returns null.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionAttributeExtent_11_05_34(messages, occurrenceNumber, Module.Fields[@"FK21309"].FieldEdits(), Module.Fields[@"FK21313"].FieldEdits());
    }
}
