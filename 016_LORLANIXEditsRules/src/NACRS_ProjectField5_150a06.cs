/*
 * Edit 150a06 uses the same fields as 150a05, FK31203 and FK31208, but calls ProjectField5_150a06
 * on the fiscal-year rule object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProjectField5_150a06 : cEdit
    {
        public NACRS_ProjectField5_150a06(IModule module, bool externalOccurrence)
            : base(module, "150a06", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If there is no rule object for that year, ?. makes Validate do nothing.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField5_150a06(
                Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID],
                messages, occurrenceNumber,
                Module.Fields["FK31203"].FieldEdits(),
                Module.Fields["FK31208"].FieldEdits());
        }
    }
}
