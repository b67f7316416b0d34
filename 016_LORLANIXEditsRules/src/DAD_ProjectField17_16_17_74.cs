/*
 * Runs edit "16 17 74" with the same ten fields, in the same order, as edits 16 17 70 and 73. The
 * values, starting with FK11720 and FK11703, go with occurrenceNumber to the part 74 rule method.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ProjectField17_16_17_74 : cEdit
    {
        public DAD_ProjectField17_16_17_74(IModule module, bool externalOccurrence) : base(module, "16 17 74", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The occurrenceNumber is passed unchanged, and ?. skips the check when no rule object
            // exists for this FiscalYear.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField17_16_17_74(messages, occurrenceNumber, Module.Fields["FK11720"].FieldEdits(), Module.Fields["FK11703"].FieldEdits(), Module.Fields["FK11719"].FieldEdits(), Module.Fields["FK11723"].FieldEdits(), Module.Fields["FK11724"].FieldEdits(), Module.Fields["FK11725"].FieldEdits(), Module.Fields["FK11726"].FieldEdits(), Module.Fields["FK11727"].FieldEdits(), Module.Fields["FK11728"].FieldEdits(), Module.Fields["FK11729"].FieldEdits());
        }
    }
}
