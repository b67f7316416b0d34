/*
 * Runs edit 11 02 16 by passing the messages, an occurrence number and the FK11309, FK11104 and
 * FK11103 edits to the rule object chosen by the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_InterventionCode_11_02_16 : cEdit
    {
        public DAD_InterventionCode_11_02_16(IModule module, bool externalOccurrence)
                    : base(module, "11 02 16", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // For an external occurrence the rule receives 0 instead of the caller's number, for
            // example 3 becomes 0.
            if (ExternalOccurrence)
                occurrenceNumber = 0;


            // A null from Create skips the call and all three lookups.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionCode_11_02_16(messages, occurrenceNumber,
                Module.Fields["FK11309"].FieldEdits(),
                Module.Fields["FK11104"].FieldEdits(),
                Module.Fields["FK11103"].FieldEdits()
                );
        }
    }
}
