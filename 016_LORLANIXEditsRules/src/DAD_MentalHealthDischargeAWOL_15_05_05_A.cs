/*
 * Runs an AWOL discharge edit, passing both record status settings together with the FieldEdit(1)
 * results of fields FK11605 and FK10405 to the fiscal-year edit methods.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_MentalHealthDischargeAWOL_15_05_05_A : cEdit
    {
        public DAD_MentalHealthDischargeAWOL_15_05_05_A(IModule module, bool externalOccurrence = false) : base(module, "15 04 05a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // This class passes the same arguments as its B counterpart; the two differ only in
            // the method called. A null factory result makes ?. skip the call.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthDischargeAWOL_15_05_05_A(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.MentalHealthStatus], Module.ModuleElement.RecordElement[eRecordSettingKey.NonMentalHealthStatus],  Module.Fields["FK11605"].FieldEdit(1), Module.Fields["FK10405"].FieldEdit(1));
        }
    }
}
