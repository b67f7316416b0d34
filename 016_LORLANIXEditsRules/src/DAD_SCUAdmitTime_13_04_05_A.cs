/*
 * Runs rule "13 04 05a" for one occurrence, passing occurrenceNumber with the FieldEdits() results
 * of FK11405 and FK11403 to the fiscal-year edit methods.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_SCUAdmitTime_13_04_05_A : cEdit
    {
        public DAD_SCUAdmitTime_13_04_05_A(IModule module, bool externalOccurrence) : base(module, "13 04 05a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // occurrenceNumber is forwarded as given. If Create returns null, ?. skips the call
            // and both lookups.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SCUAdmitTime_13_04_05_A(messages, occurrenceNumber, Module.Fields["FK11405"].FieldEdits(), Module.Fields["FK11403"].FieldEdits());
        }
    }
}
