/*
 * Runs check "20 11 05B" on the method object built for the record's fiscal year. It passes the
 * messages, the occurrence index (forced to 0 when ExternalOccurrence is set), the record-type
 * setting, and the edits of FK12960 then FK12961.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_LotNum_20_11_05_B : cEdit
    {
        public DAD_LotNum_20_11_05_B(IModule module, bool externalOccurrence) : base(module, "20 11 05B", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.LotNum_20_11_05_B(messages, occurrenceNumber,
this.Module.ModuleElement.RecordElement[eRecordSettingKey.RecordTypePosition],
this.Module.Fields["FK12960"].FieldEdits(),
this.Module.Fields["FK12961"].FieldEdits());
        }
    }
}
