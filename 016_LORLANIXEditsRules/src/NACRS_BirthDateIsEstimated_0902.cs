/*
 * Edit 0902 sends field FK30110 and the record's DataElementID setting to
 * BirthDateIsEstimated_0902 of the edit methods chosen by fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_BirthDateIsEstimated_0902 : cEdit
    {
        public NACRS_BirthDateIsEstimated_0902(IModule module, bool externalOccurrence) : base(module, "0902", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The ?. skips the check if the year has no edit methods.
            editMethod?.BirthDateIsEstimated_0902(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID], Module.Fields["FK30110"].FieldEdit(1));
        }
    }
}
