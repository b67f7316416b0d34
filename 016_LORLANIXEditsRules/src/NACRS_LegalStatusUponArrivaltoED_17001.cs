/*
 * Runs edit 17001 by passing the last result, the record's BirthDate setting and field FK32014 to
 * the fiscal-year edit method from NACRS_EditMethodFactory.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_LegalStatusUponArrivaltoED_17001 : cEdit
    {
        public NACRS_LegalStatusUponArrivaltoED_17001(IModule module, bool externalOccurrence) : base(module, "17001", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // occurrenceNumber plays no part in this call, and a null factory result means no
            // check runs.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.LegalStatusUponArrivaltoED_17001(messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.LastResult],
                Module.ModuleElement.RecordElement[eRecordSettingKey.BirthDate],
                Module.Fields["FK32014"].FieldEdit(1));
        }
    }
}
