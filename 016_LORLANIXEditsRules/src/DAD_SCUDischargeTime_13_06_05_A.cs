/*
 * Runs rule "13 06 05a" for one occurrence, passing occurrenceNumber with the FieldEdits() results
 * of FK11407 and FK11403 to the fiscal-year edit methods.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_SCUDischargeTime_13_06_05_A : cEdit
    {
        public DAD_SCUDischargeTime_13_06_05_A(IModule module, bool externalOccurrence) : base(module, "13 06 05a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // occurrenceNumber is forwarded as given. If Create returns null, ?. skips the call
            // and both field lookups.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SCUDischargeTime_13_06_05_A(messages, occurrenceNumber, Module.Fields["FK11407"].FieldEdits(),Module.Fields["FK11403"].FieldEdits());
        }
    }
}
