/*
 * Runs edit "16 02 05" by passing occurrenceNumber and FieldEdits() of FK11705 to the rule object
 * for the record's FiscalYear. Nothing is checked when DAD_EditMethodFactory returns null.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ProjectField2_16_02_05 : cEdit
    {
        public DAD_ProjectField2_16_02_05(IModule module, bool externalOccurrence) : base(module, "16 02 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField2_16_02_05(messages, occurrenceNumber, Module.Fields["FK11705"].FieldEdits());
        }
    }
}
