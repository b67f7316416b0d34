/*
 * Runs rule "13 05 19b", passing field FK11406's FieldEdits() result and field FK10402's
 * FieldEdit(1) result to the fiscal-year edit methods.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_SCUDischargeDate_13_05_19_B : cEdit
    {
        public DAD_SCUDischargeDate_13_05_19_B(IModule module, bool externalOccurrence) : base(module, "13 05 19b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // With ExternalOccurrence set, 0 is passed as the occurrence number. The change stays
            // local to this call.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // This mirrors the A variant with FK10402 in place of FK10302. If Create returns null,
            // ?. skips it.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SCUDischargeDate_13_05_19_B(messages, occurrenceNumber, Module.Fields["FK11406"].FieldEdits(), Module.Fields["FK10402"].FieldEdit(1));
        }
    }
}
