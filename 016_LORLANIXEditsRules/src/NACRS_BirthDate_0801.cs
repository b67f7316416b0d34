/*
 * Edit 0801 hands field FK30109 and the record's DataElementID setting to BirthDate_0801 of the
 * fiscal year's edit methods.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_BirthDate_0801 : cEdit
    {
        public NACRS_BirthDate_0801(IModule module, bool externalOccurrence) : base(module, "0801", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The ?. leaves messages untouched when no methods exist for the year.
            editMethod?.BirthDate_0801(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID], Module.Fields["FK30109"].FieldEdit(1));
        }
    }
}
