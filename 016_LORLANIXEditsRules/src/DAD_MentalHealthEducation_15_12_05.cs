/*
 * Runs edit "15 12 05" by passing the record's NHSNumber and LocalPatientID settings and
 * FieldEdit(1) of field FK11611 to the rule object chosen by DAD_EditMethodFactory for the
 * record's FiscalYear.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_MentalHealthEducation_15_12_05 : cEdit
    {
        public DAD_MentalHealthEducation_15_12_05(IModule module, bool externalOccurrence) : base(module, "15 12 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // A null result from Create skips the check through ?.; the occurrenceNumber argument
            // does not affect what is passed.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthEducation_15_12_05(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.NHSNumber], Module.ModuleElement.RecordElement[eRecordSettingKey.LocalPatientID], Module.Fields["FK11611"].FieldEdit(1));
        }
    }
}
