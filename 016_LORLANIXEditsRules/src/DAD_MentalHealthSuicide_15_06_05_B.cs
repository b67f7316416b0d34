/*
 * Runs rule "15 06 05b", passing both record status settings and the FieldEdit(1) results of
 * FK11606 and FK10405 to the fiscal-year edit methods.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_MentalHealthSuicide_15_06_05_B : cEdit
    {
        /// <summary>
        /// With externalOccurrence omitted, false reaches the base.
        /// </summary>
        public DAD_MentalHealthSuicide_15_06_05_B(IModule module, bool externalOccurrence = false) : base(module, "15 06 05b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The arguments match the A variant; the rule applied depends on the method named. If
            // Create returns null, ?. skips it.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthSuicide_15_06_05_B(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.MentalHealthStatus], Module.ModuleElement.RecordElement[eRecordSettingKey.NonMentalHealthStatus], Module.Fields["FK11606"].FieldEdit(1), Module.Fields["FK10405"].FieldEdit(1));
        }
    }
}
