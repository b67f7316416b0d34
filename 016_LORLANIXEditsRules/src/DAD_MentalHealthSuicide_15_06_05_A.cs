/*
 * Runs rule "15 06 05a", passing both record status settings and the FieldEdit(1) results of
 * FK11606 and FK10405 to the fiscal-year edit methods.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class DAD_MentalHealthSuicide_15_06_05_A : cEdit
    {
        /// <summary>
        /// With externalOccurrence omitted, false reaches the base.
        /// </summary>
        public DAD_MentalHealthSuicide_15_06_05_A(IModule module, bool externalOccurrence = false) : base(module, "15 06 05a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The arguments are identical to the B variant; only the method differs. A null
            // factory result skips the call.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthSuicide_15_06_05_A(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.MentalHealthStatus], Module.ModuleElement.RecordElement[eRecordSettingKey.NonMentalHealthStatus], Module.Fields["FK11606"].FieldEdit(1), Module.Fields["FK10405"].FieldEdit(1));
        }
    }
}
