/*
 * Runs edit "20 04 16" by passing the HSToolVersion setting and the FK12906 and FK12907 field
 * edits to CementOther_20_04_16 on the edit-method object the factory returns for the record's
 * fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_CementOther_20_04_16 : cEdit
    {
        public DAD_CementOther_20_04_16(IModule module, bool externalOccurrence) : base(module, "20 04 16", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // The arguments are positional, so the field order here must match the target method's
            // parameter order.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .CementOther_20_04_16(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.HSToolVersion],
            Module.Fields["FK12906"].FieldEdits(),
            Module.Fields["FK12907"].FieldEdits()
            );
        }
    }
}
