/*
 * Runs rule "13 05 17a", passing the FieldEdits() results of FK11406 and FK11407 together with the
 * FieldEdit(1) results of FK10302 and FK10303 to the fiscal-year edit methods.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_SCUDischargeDate_13_05_17_A : cEdit
    {
        public DAD_SCUDischargeDate_13_05_17_A(IModule module, bool externalOccurrence) : base(module, "13 05 17a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When ExternalOccurrence is set, the method passes occurrence 0 instead of the
            // caller's number. The parameter is a local copy, so the caller's value stays as it
            // was.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // If Create returns null, ?. skips the call and all four lookups.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SCUDischargeDate_13_05_17_A(messages, occurrenceNumber, Module.Fields["FK11406"].FieldEdits(), Module.Fields["FK11407"].FieldEdits(), Module.Fields["FK10302"].FieldEdit(1), Module.Fields["FK10303"].FieldEdit(1));
        }
    }
}
