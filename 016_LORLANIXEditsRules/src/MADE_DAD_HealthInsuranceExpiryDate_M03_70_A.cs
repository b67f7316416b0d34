/*
 * Check "M03 70A" resolves the fiscal year's edit methods and passes the messages with
 * FieldEdit(1) of FK10709, FK10108 and FK10107.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_HealthInsuranceExpiryDate_M03_70_A : cEdit
    {
        /// <summary>
        /// externalOccurrence has no default here, so every caller, including the three edit sets
        /// that create this class, passes it.
        /// </summary>
        public MADE_DAD_HealthInsuranceExpiryDate_M03_70_A(IModule module, bool externalOccurrence) : base(module, "M03 70A", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HealthInsuranceExpiryDate_M03_70_A(messages, Module.Fields["FK10709"].FieldEdit(1), Module.Fields["FK10108"].FieldEdit(1), Module.Fields["FK10107"].FieldEdit(1));
        }
    }
}
