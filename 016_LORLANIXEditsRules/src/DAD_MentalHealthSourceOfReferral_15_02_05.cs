/*
 * Runs rule "15 02 05" by passing both record status settings and field FK11602's FieldEdit(1)
 * result to the edit methods chosen by fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_MentalHealthSourceOfReferral_15_02_05 : cEdit
    {
        public DAD_MentalHealthSourceOfReferral_15_02_05(IModule module, bool externalOccurrence) : base(module, "15 02 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The call takes the same status pair as the other mental-health rules. If Create
            // returns null, ?. skips it and no message is added.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthSourceOfReferral_15_02_05(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.MentalHealthStatus], Module.ModuleElement.RecordElement[eRecordSettingKey.NonMentalHealthStatus], Module.Fields["FK11602"].FieldEdit(1));
        }
    }
}
