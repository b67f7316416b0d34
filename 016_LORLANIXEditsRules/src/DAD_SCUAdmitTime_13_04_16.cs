/*
 * Runs rule "13 04 16" for one occurrence, passing occurrenceNumber with the FieldEdits() results
 * of FK11405 and FK11403 to the fiscal-year edit methods.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_SCUAdmitTime_13_04_16 : cEdit
    {
        public DAD_SCUAdmitTime_13_04_16(IModule module, bool externalOccurrence) : base(module, "13 04 16", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The argument list matches rule "13 04 05a". If Create returns null, ?. skips the
            // call.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SCUAdmitTime_13_04_16(messages, occurrenceNumber, Module.Fields["FK11405"].FieldEdits(), Module.Fields["FK11403"].FieldEdits());
        }
    }
}
