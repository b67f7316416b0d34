/*
 * Runs rule "13 06 05b" for one occurrence, passing occurrenceNumber and field FK11407's
 * FieldEdits() result to the fiscal-year edit methods.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_SCUDischargeTime_13_06_05_B : cEdit
    {
        public DAD_SCUDischargeTime_13_06_05_B(IModule module, bool externalOccurrence) : base(module, "13 06 05b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Unlike the A variant, FK11403 is not passed. A null factory result skips the call.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SCUDischargeTime_13_06_05_B(messages, occurrenceNumber, Module.Fields["FK11407"].FieldEdits());
        }
    }
}
