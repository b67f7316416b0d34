/*
 * Runs check "10 02 83 AB" on every value of FK21104 and FK21105, plus one value of FK20014 and
 * the record's DAD_TYPE setting parsed to an integer.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;


namespace LORLANIX.EditsRules
{
    public class SDS_AB_DiagnosisCode_10_02_83 : cEdit
    {
        public SDS_AB_DiagnosisCode_10_02_83(IModule module, bool externalOccurrence) : base(module, "10 02 83 AB", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages) {
            // When ExternalOccurrence is set, occurrence 0 goes to the edit method instead of the
            // caller's number.
            if (ExternalOccurrence) { occurrenceNumber = 0; }
            // A null edit object for this year skips the call and adds no message.
            var edit = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            edit?.AB_DiagnosisCode_10_02_83(messages, occurrenceNumber, Module.Fields["FK21104"].FieldEdits(), Module.Fields["FK20014"].FieldEdit(1), cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.DAD_TYPE]), Module.Fields["FK21105"].FieldEdits());
        }
    }
}
