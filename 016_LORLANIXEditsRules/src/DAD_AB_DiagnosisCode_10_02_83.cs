/*
 * Runs the "10 02 83 AB" edit: it gathers the FK11104 and FK11105 field sets, the FK10014 value
 * and the record's age in years. It passes these, with an occurrence number, to the rule object
 * for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_AB_DiagnosisCode_10_02_83 : cEdit
    {
        public DAD_AB_DiagnosisCode_10_02_83(IModule module, bool externalOccurrence)
            : base(module, "10 02 83 AB", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Set occurrence number to 0 if external, otherwise keep the original occurrence number
            int actualOccurrenceNumber = ExternalOccurrence ? 0 : occurrenceNumber;

            var editMethods = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // AgeYears is read from the record settings, not from a module field, so ParseInteger
            // turns it into an int before the call. If the factory returns null, the whole call is
            // skipped, including that parse.
            editMethods?.AB_DiagnosisCode_10_02_83(
                messages,
                actualOccurrenceNumber,
                Module.Fields["FK11104"].FieldEdits(),
                Module.Fields["FK10014"].FieldEdit(1),
                cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears]),
                Module.Fields["FK11105"].FieldEdits()
            );
        }
    }
}
