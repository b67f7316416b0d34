/*
 * Runs rule "13 05 17c" for one occurrence, passing occurrenceNumber and the FieldEdits() results
 * of FK11406, FK11407, FK11404 and FK11405 to the fiscal-year edit methods.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_SCUDischargeDate_13_05_17_C : cEdit
    {
        public DAD_SCUDischargeDate_13_05_17_C(IModule module, bool externalOccurrence) : base(module, "13 05 17c", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Unlike the A and B variants, this one forwards occurrenceNumber unchanged even for
            // external occurrences. If Create returns null, ?. skips the call.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SCUDischargeDate_13_05_17_C(messages, occurrenceNumber, Module.Fields["FK11406"].FieldEdits(), Module.Fields["FK11407"].FieldEdits(), Module.Fields["FK11404"].FieldEdits(), Module.Fields["FK11405"].FieldEdits());
        }
    }
}
