/*
 * Runs edit "16 12 70" by passing occurrenceNumber and FieldEdits() of six fields to the
 * year-specific rule object. FK11715 comes first, followed by FK11703, FK11714, FK11716, FK11717
 * and FK11718.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ProjectField12_16_12_70 : cEdit
    {
        public DAD_ProjectField12_16_12_70(IModule module, bool externalOccurrence) : base(module, "16 12 70", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The arguments are positional, so adding or reordering field keys changes which
            // parameter each value reaches; a null from Create skips the check.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField12_16_12_70(messages, occurrenceNumber, Module.Fields["FK11715"].FieldEdits(), Module.Fields["FK11703"].FieldEdits(), Module.Fields["FK11714"].FieldEdits(), Module.Fields["FK11716"].FieldEdits(), Module.Fields["FK11717"].FieldEdits(), Module.Fields["FK11718"].FieldEdits());
        }
    }
}
