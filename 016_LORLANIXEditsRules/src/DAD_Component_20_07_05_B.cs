/*
 * Runs edit "20 07 05B": the edit-method object for the record's fiscal year gets the messages,
 * the occurrence number, the HSToolVersion setting and the FK12904, FK12910, FK12911 and FK12912
 * field edits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_Component_20_07_05_B : cEdit
    {
        public DAD_Component_20_07_05_B(IModule module, bool externalOccurrence) : base(module, "20 07 05B", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                // External occurrences always reach the edit method as occurrence 0.
                occurrenceNumber = 0;
            }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .Component_20_07_05_B(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.HSToolVersion],
            Module.Fields["FK12904"].FieldEdits(),
            Module.Fields["FK12910"].FieldEdits(),
            Module.Fields["FK12911"].FieldEdits(),
            Module.Fields["FK12912"].FieldEdits()
            );
        }
    }

}
