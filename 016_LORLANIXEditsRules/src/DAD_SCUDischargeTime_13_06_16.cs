/*
 * Runs rule "13 06 16" for one occurrence, passing occurrenceNumber with the FieldEdits() results
 * of FK11407 and FK11403 to the fiscal-year edit methods.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_SCUDischargeTime_13_06_16 : cEdit
    {
        public DAD_SCUDischargeTime_13_06_16(IModule module, bool externalOccurrence) : base(module, "13 06 16", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The arguments match rule "13 06 05a"; only the method differs. If Create returns
            // null, ?. skips the call.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SCUDischargeTime_13_06_16(messages, occurrenceNumber, Module.Fields["FK11407"].FieldEdits(), Module.Fields["FK11403"].FieldEdits());
        }
    }
}
