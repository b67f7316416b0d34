/*
 * Runs edit "20 07 16A" by passing the HSToolVersion setting to Component_20_07_16_A on the fiscal
 * year's edit-method object, together with the FK12904, FK12910, FK12911 and FK12912 field edits
 * and the FK11309, FK11311, FK11320 and FK11331 field edits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_Component_20_07_16_A : cEdit
    {
        public DAD_Component_20_07_16_A(IModule module, bool externalOccurrence) : base(module, "20 07 16A", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // If the factory returns null for this fiscal year, ?. skips the call and this edit
            // adds no message.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .Component_20_07_16_A(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.HSToolVersion],
            Module.Fields["FK12904"].FieldEdits(),
            Module.Fields["FK12910"].FieldEdits(),
            Module.Fields["FK12911"].FieldEdits(),
            Module.Fields["FK12912"].FieldEdits(),
            Module.Fields["FK11309"].FieldEdits(),
            Module.Fields["FK11311"].FieldEdits(),
            Module.Fields["FK11320"].FieldEdits(),
            Module.Fields["FK11331"].FieldEdits()
            );
        }
    }
}
