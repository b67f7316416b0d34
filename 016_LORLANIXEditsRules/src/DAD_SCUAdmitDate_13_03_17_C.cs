/*
 * Runs rule "13 03 17c" for one occurrence, passing occurrenceNumber and the FieldEdits() results
 * of FK11404 through FK11407 to the fiscal-year edit methods.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_SCUAdmitDate_13_03_17_C : cEdit
    {
        public DAD_SCUAdmitDate_13_03_17_C(IModule module, bool externalOccurrence) : base(module, "13 03 17c", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The caller's occurrenceNumber goes through unchanged, and all four fields are passed
            // whole as FieldEdits(). A null factory result skips every lookup.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SCUAdmitDate_13_03_17_C(messages, occurrenceNumber, Module.Fields["FK11404"].FieldEdits(), Module.Fields["FK11405"].FieldEdits(), Module.Fields["FK11406"].FieldEdits(), Module.Fields["FK11407"].FieldEdits());
        }
    }
}
