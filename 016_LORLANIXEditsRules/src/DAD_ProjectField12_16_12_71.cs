/*
 * Runs edit "16 12 71" with the same six fields, in the same order, as edit 16 12 70, beginning
 * with FK11715 and FK11703. The values go to the part 71 rule method of the object for the
 * record's FiscalYear.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ProjectField12_16_12_71 : cEdit
    {
        public DAD_ProjectField12_16_12_71(IModule module, bool externalOccurrence) : base(module, "16 12 71", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If no rule object exists for this FiscalYear, ?. skips the call.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField12_16_12_71(messages, occurrenceNumber, Module.Fields["FK11715"].FieldEdits(), Module.Fields["FK11703"].FieldEdits(), Module.Fields["FK11714"].FieldEdits(), Module.Fields["FK11716"].FieldEdits(), Module.Fields["FK11717"].FieldEdits(), Module.Fields["FK11718"].FieldEdits());
        }
    }
}
