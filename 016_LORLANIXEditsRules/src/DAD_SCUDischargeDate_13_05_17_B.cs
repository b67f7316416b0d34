/*
 * Runs rule "13 05 17b", passing the FieldEdits() results of FK11406 and FK11407 together with the
 * FieldEdit(1) results of FK10402 and FK10403 to the fiscal-year edit methods.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_SCUDischargeDate_13_05_17_B : cEdit
    {
        public DAD_SCUDischargeDate_13_05_17_B(IModule module, bool externalOccurrence) : base(module, "13 05 17b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // With ExternalOccurrence set, 0 replaces the caller's occurrence number. Because the
            // int is a local copy, the caller does not see the change.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // This is the same shape as the A variant but uses FK10402 and FK10403. A null factory
            // result skips the call.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SCUDischargeDate_13_05_17_B(messages, occurrenceNumber, Module.Fields["FK11406"].FieldEdits(), Module.Fields["FK11407"].FieldEdits(), Module.Fields["FK10402"].FieldEdit(1), Module.Fields["FK10403"].FieldEdit(1));
        }
    }
}
