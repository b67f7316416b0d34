/*
 * Runs edit 11 03 32C by passing the messages, the occurrence number and the FK11309 and FK11311
 * edits to the rule object for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{

    public class DAD_InterventionAttributeStatus_11_03_32_C : cEdit
    {
        public DAD_InterventionAttributeStatus_11_03_32_C(IModule module, bool externalOccurrence)
                    : base(module, "11 03 32C", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If no rule object exists for the year, ?. skips the call and neither field is read.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionAttributeStatus_11_03_32_C(messages, occurrenceNumber,
                Module.Fields["FK11309"].FieldEdits(),
                Module.Fields["FK11311"].FieldEdits()
             );
        }
    }
}
