/*
 * Runs rule "13 05 01" for one occurrence, passing occurrenceNumber and field FK11406's
 * FieldEdits() result to the fiscal-year edit methods.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_SCUDischargeDate_13_05_01 : cEdit
    {
        public DAD_SCUDischargeDate_13_05_01(IModule module, bool externalOccurrence) : base(module, "13 05 01", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // occurrenceNumber is forwarded unchanged. A null factory result makes ?. skip the
            // call, so FK11406 is never read.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SCUDischargeDate_13_05_01(messages, occurrenceNumber, 
                Module.Fields["FK11406"].FieldEdits());
        }
    }
}
