/*
 * Runs rule "15 03 05" by passing the record's mental-health and non-mental-health status
 * settings, with field FK11603, to the edit methods for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_MentalHealthAdmissionMethod_15_03_05 : cEdit
    {
        public DAD_MentalHealthAdmissionMethod_15_03_05(IModule module, bool externalOccurrence) : base(module, "15 03 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Both status values come from record settings rather than module fields. If Create
            // yields null, ?. skips the call and every lookup in it.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthAdmissionMethod_15_03_05(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.MentalHealthStatus], Module.ModuleElement.RecordElement[eRecordSettingKey.NonMentalHealthStatus], Module.Fields["FK11603"].FieldEdit(1));
        }
    }
}
