/*
 * Runs edit 11620 by passing the record's last result and the FieldEdit(1) values of FK30305,
 * FK30306, FK30307 and FK30308 to the edit method chosen by the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_DatePatientLeftED_11620 : cEdit
    {
        public NACRS_DatePatientLeftED_11620(IModule module, bool externalOccurrence) : base(module, "11620", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The arguments are positional, so the four fields must stay in this order. A null
            // factory result skips the check entirely.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DatePatientLeftED_11620(messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.LastResult],
                Module.Fields["FK30305"].FieldEdit(1),
                Module.Fields["FK30306"].FieldEdit(1),
                Module.Fields["FK30307"].FieldEdit(1),
                Module.Fields["FK30308"].FieldEdit(1));
        }
    }
}
