/*
 * Runs edit "11 03 32A" by passing the FK21309, FK21311 and FK21104 field edits to the edit-method
 * object that the factory builds for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_InterventionAttributeStatus_11_03_32_A(IModule module, bool externalOccurrence) : cEdit(module, "11 03 32A", externalOccurrence)
{
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        if (ExternalOccurrence) occurrenceNumber = 0;
        // No occurrence number reaches the callee, and the null-conditional call skips the check
        // when Create returns null.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionAttributeStatus_11_03_32_A(messages, Module.Fields[@"FK21309"].FieldEdits(), Module.Fields[@"FK21311"].FieldEdits(), Module.Fields[@"FK21104"].FieldEdits());
    }
}
