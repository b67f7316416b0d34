/*
 * Runs edit 171c04 with the same inputs as 171c01: the last result, the BirthDate setting and
 * FK32019, sent to the fiscal-year edit method.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_RestraintType_171c04 : cEdit
    {
        public NACRS_RestraintType_171c04(IModule module, bool externalOccurrence) : base(module, "171c04", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Only the method name separates this call from 171c01. If Create returns null,
            // nothing runs.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RestraintType_171c04(messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.LastResult],
                Module.ModuleElement.RecordElement[eRecordSettingKey.BirthDate],
                Module.Fields["FK32019"].FieldEdit(1));
        }
    }
}
