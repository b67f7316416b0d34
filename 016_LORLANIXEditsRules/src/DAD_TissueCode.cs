/*
 * Tissue code edits on the FK11315 field. 11 08 06 checks its field edits alone, and 11 08 57
 * checks them together with FK11309. Each goes through the rule set DAD_EditMethodFactory.Create
 * returns for the record's fiscal year, with the occurrence number forwarded unchanged.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    public class DAD_TissueCode_11_08_06 : cEdit
    {
        public DAD_TissueCode_11_08_06(IModule module, bool externalOccurrence)
            : base(module, "11 08 06", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.TissueCode_11_08_06(messages, occurrenceNumber, Module.Fields["FK11315"].FieldEdits());
        }
    }

    public class DAD_TissueCode_11_08_57 : cEdit
    {
        public DAD_TissueCode_11_08_57(IModule module, bool externalOccurrence)
            : base(module, "11 08 57", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK11315 goes first and FK11309 second, matching the rule method's parameter order.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.TissueCode_11_08_57(messages, occurrenceNumber, Module.Fields["FK11315"].FieldEdits(),
                    Module.Fields["FK11309"].FieldEdits());
        }
    }

}
