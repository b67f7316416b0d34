/*
 * Runs the "16 13 05 AB" edit by passing an occurrence number, the FK10014 value and the FK11703,
 * FK11716 and FK10903 field sets to the rule object for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class DAD_AB_ProjectArea_16_13_05 : cEdit
    {
        public DAD_AB_ProjectArea_16_13_05(IModule module, bool externalOccurrence)
            : base(module, "16 13 05 AB", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Set occurrence number to 0 if external, otherwise keep the original occurrence number
            int actualOccurrenceNumber = ExternalOccurrence ? 0 : occurrenceNumber;

            var editMethods = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Example: when ExternalOccurrence is true, occurrence 5 is sent to the rule as 0;
            // when it is false, the rule gets 5. The call is skipped if the factory returns null.
            editMethods?.AB_ProjectArea_16_13_05(
                messages,
                actualOccurrenceNumber,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.Fields["FK11703"].FieldEdits(),
                Module.Fields["FK11716"].FieldEdits(),
                Module.Fields["FK10903"].FieldEdits()
            );
        }
    }
}
