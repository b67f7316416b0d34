/*
 * Runs edit "16 03 05" by passing occurrenceNumber and FieldEdits() of FK11706 to the
 * year-specific rule object from DAD_EditMethodFactory. A null result skips the check.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ProjectField3_16_03_05 : cEdit
    {
        public DAD_ProjectField3_16_03_05(IModule module, bool externalOccurrence) : base(module, "16 03 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField3_16_03_05(messages, occurrenceNumber, Module.Fields["FK11706"].FieldEdits());
        }
    }
}
