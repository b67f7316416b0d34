/*
 * Runs rule "15 07 05", giving the fiscal-year edit methods both record status settings, field
 * FK11607's FieldEdit(1) result, all FieldEdits() results of FK10903, and the birth date.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_MentalHealthPreviousAdmission_15_07_05 : cEdit
    {
        public DAD_MentalHealthPreviousAdmission_15_07_05(IModule module, bool externalOccurrence) : base(module, "15 07 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The argument shape matches the legal-status rule apart from FK11607. If Create
            // returns null, ?. skips the call and every lookup.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthPreviousAdmission_15_07_05(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.MentalHealthStatus], Module.ModuleElement.RecordElement[eRecordSettingKey.NonMentalHealthStatus], Module.Fields["FK11607"].FieldEdit(1), Module.Fields["FK10903"].FieldEdits(), Module.ModuleElement.RecordElement[eRecordSettingKey.BirthDate]);
        }
    }
}
