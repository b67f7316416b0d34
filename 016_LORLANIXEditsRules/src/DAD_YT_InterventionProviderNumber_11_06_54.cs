/*
 * Runs the "11 06 54 YT" edit. It passes an occurrence number, the FK10014 value and seven field
 * sets, FK11316, FK11317, FK11304, FK11311, FK11320, FK11323 and FK11309, to the rule object for
 * the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class DAD_YT_InterventionProviderNumber_11_06_54 : cEdit
    {
        public DAD_YT_InterventionProviderNumber_11_06_54(IModule module, bool externalOccurrence)
            : base(module, "11 06 54 YT", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Set occurrence number to 0 if external, otherwise keep the original occurrence number
            int actualOccurrenceNumber = ExternalOccurrence ? 0 : occurrenceNumber;

            var editMethods = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Example: when ExternalOccurrence is true, occurrence 6 reaches the rule as 0; when
            // it is false, the rule receives 6. The seven field sets are positional, so reordering
            // them changes what the rule compares. A null factory result skips the rule.
            editMethods?.YT_InterventionProviderNumber_11_06_54(
                messages,
                actualOccurrenceNumber,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.Fields["FK11316"].FieldEdits(),
                Module.Fields["FK11317"].FieldEdits(),
                Module.Fields["FK11304"].FieldEdits(),
                Module.Fields["FK11311"].FieldEdits(),
                Module.Fields["FK11320"].FieldEdits(),
                Module.Fields["FK11323"].FieldEdits(),
                Module.Fields["FK11309"].FieldEdits()
            );
        }
    }
}
