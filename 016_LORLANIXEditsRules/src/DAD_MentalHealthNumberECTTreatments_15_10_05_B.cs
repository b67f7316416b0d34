/*
 * Runs edit "15 10 05b" with the same inputs as edit 15 10 05a: NHSNumber, LocalPatientID, and
 * FieldEdit(1) of FK11610 and then FK11609. The only difference is that the values go to the rule
 * method for part b.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_MentalHealthNumberECTTreatments_15_10_05_B : cEdit
    {
        public DAD_MentalHealthNumberECTTreatments_15_10_05_B(IModule module, bool externalOccurrence) : base(module, "15 10 05b", externalOccurrence)
        {
        }

        /// <summary>
        /// IMessages is written fully qualified here, but it is the same type that the using
        /// directive imports.
        /// </summary>
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // If no rule object exists for the record's FiscalYear, ?. skips the check;
            // occurrenceNumber is not passed.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthNumberECTTreatments_15_10_05_B(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.NHSNumber], Module.ModuleElement.RecordElement[eRecordSettingKey.LocalPatientID], Module.Fields["FK11610"].FieldEdit(1), Module.Fields["FK11609"].FieldEdit(1));
        }
    }
}
