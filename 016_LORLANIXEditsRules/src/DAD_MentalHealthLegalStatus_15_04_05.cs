/*
 * Runs rule "15 04 05", giving the fiscal-year edit methods both record status settings, field
 * FK11604's FieldEdit(1) result, all FieldEdits() results of FK10903, and the record's birth date.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_MentalHealthLegalStatus_15_04_05 : cEdit
    {
        public DAD_MentalHealthLegalStatus_15_04_05(IModule module, bool externalOccurrence) : base(module, "15 04 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK10903 is passed as its whole FieldEdits() result rather than a single FieldEdit.
            // The birth date comes last. A null factory result skips the call.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthLegalStatus_15_04_05(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.MentalHealthStatus], Module.ModuleElement.RecordElement[eRecordSettingKey.NonMentalHealthStatus], Module.Fields["FK11604"].FieldEdit(1), Module.Fields["FK10903"].FieldEdits(), Module.ModuleElement.RecordElement[eRecordSettingKey.BirthDate]);
        }
    }
}
