/*
 * Two edits, "20 02 16A" and "20 02 16B", send the HSToolVersion setting and the FK12904, FK12905,
 * FK11309, FK11311, FK11312, FK11320 and FK11331 field edits to methods of the same name on the
 * edit-method object chosen for the record's fiscal year. Neither call passes the occurrence
 * number, and nothing runs when the factory returns null.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// A and B take identical arguments, and only the edit code and the called method differ.
    /// </summary>
    public class DAD_Side_20_02_16_A : cEdit
    {
        public DAD_Side_20_02_16_A(IModule module, bool externalOccurrence) : base(module, "20 02 16A", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // The argument order is positional and must match the parameters of Side_20_02_16_A.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .Side_20_02_16_A(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.HSToolVersion],
            Module.Fields["FK12904"].FieldEdits(),
            Module.Fields["FK12905"].FieldEdits(),
            Module.Fields["FK11309"].FieldEdits(),
            Module.Fields["FK11311"].FieldEdits(),
            Module.Fields["FK11312"].FieldEdits(),
            Module.Fields["FK11320"].FieldEdits(),
            Module.Fields["FK11331"].FieldEdits()
            );
        }
    }
    public class DAD_Side_20_02_16_B : cEdit
    {
        public DAD_Side_20_02_16_B(IModule module, bool externalOccurrence) : base(module, "20 02 16B", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // A null factory result for the fiscal year skips B's check entirely.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .Side_20_02_16_B(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.HSToolVersion],
            Module.Fields["FK12904"].FieldEdits(),
            Module.Fields["FK12905"].FieldEdits(),
            Module.Fields["FK11309"].FieldEdits(),
            Module.Fields["FK11311"].FieldEdits(),
            Module.Fields["FK11312"].FieldEdits(),
            Module.Fields["FK11320"].FieldEdits(),
            Module.Fields["FK11331"].FieldEdits()
            );
        }
    }
}
