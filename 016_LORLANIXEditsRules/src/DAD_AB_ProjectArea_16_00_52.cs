/*
 * Runs the "16 00 52 AB" edit with an occurrence number, the FK10014 value and the FK11703 and
 * FK10903 field sets. These go to the rule object for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class DAD_AB_ProjectArea_16_00_52 : cEdit
    {
        public DAD_AB_ProjectArea_16_00_52(IModule module, bool externalOccurrence)
            : base(module, "16 00 52 AB", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Set occurrence number to 0 if external, otherwise keep the original occurrence number
            int actualOccurrenceNumber = ExternalOccurrence ? 0 : occurrenceNumber;

            var editMethods = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Example: when ExternalOccurrence is true, a call for occurrence 4 reaches the rule
            // as 0; when it is false, the rule receives 4. A null factory result skips the rule.
            editMethods?.AB_ProjectArea_16_00_52(
                messages,
                actualOccurrenceNumber,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.Fields["FK11703"].FieldEdits(),
                Module.Fields["FK10903"].FieldEdits()
            );
        }
    }
}
