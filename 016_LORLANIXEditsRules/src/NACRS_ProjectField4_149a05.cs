/*
 * Edit 149a05 delegates to ProjectField4_149a05 on the fiscal-year rule object, passing the edits
 * of FK31203 and FK31207.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProjectField4_149a05 : cEdit
    {
        public NACRS_ProjectField4_149a05(IModule module, bool externalOccurrence)
            : base(module, "149a05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If Create returns null for the record's fiscal year, nothing is checked.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField4_149a05(
                Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID],
                messages, occurrenceNumber,
                Module.Fields["FK31203"].FieldEdits(),
                Module.Fields["FK31207"].FieldEdits());
        }
    }
}
