/*
 * Runs edit 16 99 06 by forwarding the message sink, the caller's occurrenceNumber unchanged and
 * the FieldEdits() of twenty-five FK117xx fields to the fiscal-year implementation. Unlike 16 99
 * 50, it does not reset the occurrence number to 0 for external occurrences.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class DAD_ProjectNumber_16_99_06 : cEdit
    {
        public DAD_ProjectNumber_16_99_06(IModule module, bool externalOccurrence)
            : base(module, "16 99 06", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The fields run from FK11703 to FK11720 without gaps, then from FK11723 to FK11729;
            // FK11721 and FK11722 are not passed. Because binding is positional, inserting or
            // reordering one argument shifts every later parameter.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectNumber_16_99_06(
                messages,
                occurrenceNumber,
                Module.Fields["FK11703"].FieldEdits(),
                Module.Fields["FK11704"].FieldEdits(),
                Module.Fields["FK11705"].FieldEdits(),
                Module.Fields["FK11706"].FieldEdits(),
                Module.Fields["FK11707"].FieldEdits(),
                Module.Fields["FK11708"].FieldEdits(),
                Module.Fields["FK11709"].FieldEdits(),
                Module.Fields["FK11710"].FieldEdits(),
                Module.Fields["FK11711"].FieldEdits(),
                Module.Fields["FK11712"].FieldEdits(),
                Module.Fields["FK11713"].FieldEdits(),
                Module.Fields["FK11714"].FieldEdits(),
                Module.Fields["FK11715"].FieldEdits(),
                Module.Fields["FK11716"].FieldEdits(),
                Module.Fields["FK11717"].FieldEdits(),
                Module.Fields["FK11718"].FieldEdits(),
                Module.Fields["FK11719"].FieldEdits(),
                Module.Fields["FK11720"].FieldEdits(),
                Module.Fields["FK11723"].FieldEdits(),
                Module.Fields["FK11724"].FieldEdits(),
                Module.Fields["FK11725"].FieldEdits(),
                Module.Fields["FK11726"].FieldEdits(),
                Module.Fields["FK11727"].FieldEdits(),
                Module.Fields["FK11728"].FieldEdits(),
                Module.Fields["FK11729"].FieldEdits()
            );
        }
    }
}
