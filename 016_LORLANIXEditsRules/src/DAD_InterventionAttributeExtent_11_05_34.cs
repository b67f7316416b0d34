/*
 * Runs edit 11 05 34 by handing the messages, the occurrence number and the FK11309 and FK11313
 * edits to the rule object for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_InterventionAttributeExtent_11_05_34 : cEdit
    {
        public DAD_InterventionAttributeExtent_11_05_34(IModule module, bool externalOccurrence)
                    : base(module, "11 05 34", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If Create returns null, ?. skips the call, so no field is read.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionAttributeExtent_11_05_34(messages, occurrenceNumber,
                Module.Fields["FK11309"].FieldEdits(),
                Module.Fields["FK11313"].FieldEdits()
                );
        }
    }
}
