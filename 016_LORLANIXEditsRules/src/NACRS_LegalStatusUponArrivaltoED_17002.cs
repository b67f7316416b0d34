/*
 * Runs edit 17002 with the same inputs as edit 17001: the last result, the record's BirthDate
 * setting and FK32014, sent to the method chosen by fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_LegalStatusUponArrivaltoED_17002 : cEdit
    {
        public NACRS_LegalStatusUponArrivaltoED_17002(IModule module, bool externalOccurrence) : base(module, "17002", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Only the method name separates this call from edit 17001. If the factory returns
            // null, nothing is added to messages.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.LegalStatusUponArrivaltoED_17002(messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.LastResult],
                Module.ModuleElement.RecordElement[eRecordSettingKey.BirthDate],
                Module.Fields["FK32014"].FieldEdit(1));
        }
    }
}
