/*
 * Runs edit "16 01 70" by passing occurrenceNumber and FieldEdits() of FK11704, FK11703 and
 * FK11705 to the year-specific rule object. The arguments are positional, so the field order must
 * stay as written.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ProjectField1_16_01_70 : cEdit
    {
        public DAD_ProjectField1_16_01_70(IModule module, bool externalOccurrence) : base(module, "16 01 70", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField1_16_01_70(messages, occurrenceNumber, Module.Fields["FK11704"].FieldEdits(), Module.Fields["FK11703"].FieldEdits(), Module.Fields["FK11705"].FieldEdits());
        }
    }
}
