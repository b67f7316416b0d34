/*
 * Runs rule "13 05 19c" for one occurrence, passing occurrenceNumber with the FieldEdits() results
 * of FK11406 and FK11404 to the fiscal-year edit methods.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_SCUDischargeDate_13_05_19_C : cEdit
    {
        public DAD_SCUDischargeDate_13_05_19_C(IModule module, bool externalOccurrence) : base(module, "13 05 19c", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // occurrenceNumber is forwarded unchanged regardless of ExternalOccurrence. A null
            // factory result skips the call.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SCUDischargeDate_13_05_19_C(messages, occurrenceNumber, Module.Fields["FK11406"].FieldEdits(), Module.Fields["FK11404"].FieldEdits());
        }
    }
}
