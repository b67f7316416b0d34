/*
 * Runs edit "16 01 71" with the same three fields as edit 16 01 70: FK11704, FK11703 and FK11705,
 * in that order. These go with occurrenceNumber to the part 71 rule method, which is skipped when
 * the factory returns null.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ProjectField1_16_01_71 : cEdit
    {
        public DAD_ProjectField1_16_01_71(IModule module, bool externalOccurrence) : base(module, "16 01 71", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField1_16_01_71(messages, occurrenceNumber, Module.Fields["FK11704"].FieldEdits(), Module.Fields["FK11703"].FieldEdits(), Module.Fields["FK11705"].FieldEdits());
        }
    }
}
