/*
 * Runs edit "20 03 05" by passing the messages, the occurrence number, the HSToolVersion setting
 * and the FK12906 field edits to Cement_20_03_05 on the edit-method object the factory picks for
 * the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_Cement_20_03_05 : cEdit
    {
        public DAD_Cement_20_03_05(IModule module, bool externalOccurrence) : base(module, "20 03 05", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // ?. skips the call when the factory returns null.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .Cement_20_03_05(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.HSToolVersion],
            Module.Fields["FK12906"].FieldEdits()
            );
        }
    }
}
