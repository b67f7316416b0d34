/*
 * Runs edit "11 02 16B" by passing the occurrence number and the FK21309 and FK21104 field edits
 * to the fiscal year's edit-method object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_InterventionCode_11_02_16_B(IModule module, bool externalOccurrence) : cEdit(module, "11 02 16B", externalOccurrence)
{
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // For an external occurrence the callee receives 0 instead of the caller's number; for
        // example, a call with 5 passes 0.
        if (ExternalOccurrence) occurrenceNumber = 0;
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionCode_11_02_16_B(messages, occurrenceNumber, Module.Fields[@"FK21309"].FieldEdits(), Module.Fields[@"FK21104"].FieldEdits());
    }
}
