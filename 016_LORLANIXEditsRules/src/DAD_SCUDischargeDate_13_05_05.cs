/*
 * Runs rule "13 05 05" for one occurrence, passing occurrenceNumber with the FieldEdits() results
 * of FK11406 and FK11403 to the fiscal-year edit methods.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_SCUDischargeDate_13_05_05 : cEdit
    {
        public DAD_SCUDischargeDate_13_05_05(IModule module, bool externalOccurrence) : base(module, "13 05 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If Create returns null, ?. short-circuits and neither field is looked up.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SCUDischargeDate_13_05_05(messages, occurrenceNumber, Module.Fields["FK11406"].FieldEdits(), Module.Fields["FK11403"].FieldEdits());
        }
    }
}
