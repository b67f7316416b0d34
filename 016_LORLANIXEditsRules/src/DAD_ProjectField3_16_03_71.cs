/*
 * Runs edit "16 03 71" with the same nine fields, in the same order, as edit 16 03 70: FK11706,
 * FK11703, and FK11707 through FK11713. These go with occurrenceNumber to the part 71 rule method.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ProjectField3_16_03_71 : cEdit
    {
        public DAD_ProjectField3_16_03_71(IModule module, bool externalOccurrence) : base(module, "16 03 71", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The occurrenceNumber is passed unchanged, and ?. skips the check when no rule object
            // exists for this FiscalYear.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField3_16_03_71(messages, occurrenceNumber, Module.Fields["FK11706"].FieldEdits(), Module.Fields["FK11703"].FieldEdits(), Module.Fields["FK11707"].FieldEdits(), Module.Fields["FK11708"].FieldEdits(), Module.Fields["FK11709"].FieldEdits(), Module.Fields["FK11710"].FieldEdits(), Module.Fields["FK11711"].FieldEdits(), Module.Fields["FK11712"].FieldEdits(), Module.Fields["FK11713"].FieldEdits());
        }
    }
}
