/*
 * Binds edit 156a01 to a module. Validate looks up the rule object for the record's fiscal year
 * and passes the edits of FK31203 and FK31214 to its ProjectField11_156a01 method.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProjectField11_156a01 : cEdit
    {
        public NACRS_ProjectField11_156a01(IModule module, bool externalOccurrence)
            : base(module, "156a01", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If there is no rule object for the fiscal year, ?. short-circuits and the edit
            // reports nothing.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField11_156a01(
                Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID],
                messages, occurrenceNumber,
                Module.Fields["FK31203"].FieldEdits(),
                Module.Fields["FK31214"].FieldEdits());
        }
    }
}
