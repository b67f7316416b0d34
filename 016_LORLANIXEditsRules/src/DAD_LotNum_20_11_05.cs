/*
 * Runs the LotNum_20_11_05 check, code "20 11 05", on the method object DAD_EditMethodFactory
 * builds for the record's fiscal year. It passes the messages, the occurrence index (0 when
 * ExternalOccurrence is set), the record-type setting and FK12961's field edits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_LotNum_20_11_05 : cEdit
    {
        public DAD_LotNum_20_11_05(IModule module, bool externalOccurrence) : base(module, "20 11 05", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.LotNum_20_11_05(messages, occurrenceNumber,
this.Module.ModuleElement.RecordElement[eRecordSettingKey.RecordTypePosition],
this.Module.Fields["FK12961"].FieldEdits());
        }
    }
}
