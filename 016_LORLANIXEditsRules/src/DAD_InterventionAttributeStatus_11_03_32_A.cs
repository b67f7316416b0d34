/*
 * Runs edit 11 03 32A by giving the rule object for the record's fiscal year the messages and the
 * FK11309, FK11311 and FK11104 edits, with no occurrence number.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_InterventionAttributeStatus_11_03_32_A : cEdit
    {
        public DAD_InterventionAttributeStatus_11_03_32_A(IModule module, bool externalOccurrence)
                    : base(module, "11 03 32A", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // The three field sets are positional and must stay in this order; if Create returns
            // null, ?. skips the lookups and the call.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionAttributeStatus_11_03_32_A(messages,
                Module.Fields["FK11309"].FieldEdits(),
                Module.Fields["FK11311"].FieldEdits(),
                Module.Fields["FK11104"].FieldEdits()
                );
        }
    }
}
