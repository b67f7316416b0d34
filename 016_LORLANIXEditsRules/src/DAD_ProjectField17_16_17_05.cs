/*
 * Runs edit "16 17 05" by passing occurrenceNumber and FieldEdits() of FK11720 to the rule object
 * that DAD_EditMethodFactory returns for the record's FiscalYear. The check is skipped when that
 * object is null.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ProjectField17_16_17_05 : cEdit
    {
        public DAD_ProjectField17_16_17_05(IModule module, bool externalOccurrence) : base(module, "16 17 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField17_16_17_05(messages, occurrenceNumber, Module.Fields["FK11720"].FieldEdits());
        }
    }
}
