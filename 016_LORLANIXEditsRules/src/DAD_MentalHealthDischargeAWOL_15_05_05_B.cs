/*
 * Runs the B variant of the AWOL discharge edit, passing both record status settings and the
 * FieldEdit(1) results of FK11605 and FK10405 to the fiscal-year edit methods.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_MentalHealthDischargeAWOL_15_05_05_B : cEdit
    {
        public DAD_MentalHealthDischargeAWOL_15_05_05_B(IModule module, bool externalOccurrence = false) : base(module, "15 04 05b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The argument list matches the A variant exactly; only the edit method named here
            // differs. If Create returns null, ?. skips it.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthDischargeAWOL_15_05_05_B(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.MentalHealthStatus], Module.ModuleElement.RecordElement[eRecordSettingKey.NonMentalHealthStatus], Module.Fields["FK11605"].FieldEdit(1), Module.Fields["FK10405"].FieldEdit(1));
        }
    }
}
