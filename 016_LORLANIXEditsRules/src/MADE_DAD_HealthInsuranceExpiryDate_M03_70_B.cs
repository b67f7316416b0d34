/*
 * Check "M03 70B" resolves the fiscal year's edit methods and passes the messages with
 * FieldEdit(1) of FK10709 and FK10302.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_HealthInsuranceExpiryDate_M03_70_B : cEdit
    {
        public MADE_DAD_HealthInsuranceExpiryDate_M03_70_B(IModule module, bool externalOccurrence = false) : base(module, "M03 70B", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // It shares FK10709 with "M03 70A" but pairs it with FK10302 instead of FK10108 and
            // FK10107.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HealthInsuranceExpiryDate_M03_70_B(messages, Module.Fields["FK10709"].FieldEdit(1), Module.Fields["FK10302"].FieldEdit(1));
        }
    }
}
