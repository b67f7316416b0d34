/*
 * Holds two edits, "20 03 16A" and "20 03 16B". Both pass the FK12904, FK12906, FK12908 and
 * FK12909 field edits to methods on the edit-method object for the record's fiscal year. A also
 * passes FK12907, while B also passes FK11309, FK11313, FK11320 and FK11331. Both reset the
 * occurrence number to 0 for external occurrences and do nothing when the factory returns null.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_CementStickerInfo_20_03_16_A : cEdit
    {
        public DAD_CementStickerInfo_20_03_16_A(IModule module, bool externalOccurrence) : base(module, "20 03 16A", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // Field edits go in the target method's parameter order, and swapping two would hand
            // one field's edits to the other's slot.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .CementStickerInfo_20_03_16_A(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.HSToolVersion],
            Module.Fields["FK12904"].FieldEdits(),
            Module.Fields["FK12906"].FieldEdits(),
            Module.Fields["FK12907"].FieldEdits(),
            Module.Fields["FK12908"].FieldEdits(),
            Module.Fields["FK12909"].FieldEdits()
            );
        }
    }
    public class DAD_CementStickerInfo_20_03_16_B : cEdit
    {
        public DAD_CementStickerInfo_20_03_16_B(IModule module, bool externalOccurrence) : base(module, "20 03 16B", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // Among the edits here, only this one reads FK11313, and unlike A it does not pass
            // FK12907.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .CementStickerInfo_20_03_16_B(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.HSToolVersion],
            Module.Fields["FK12904"].FieldEdits(),
            Module.Fields["FK12906"].FieldEdits(),
            Module.Fields["FK12908"].FieldEdits(),
            Module.Fields["FK12909"].FieldEdits(),
            Module.Fields["FK11309"].FieldEdits(),
            Module.Fields["FK11313"].FieldEdits(),
            Module.Fields["FK11320"].FieldEdits(),
            Module.Fields["FK11331"].FieldEdits()
            );
        }
    }
}
