/*
 * Acts as a thin adapter for edit 156a05. The constructor passes its code to cEdit, and Validate
 * forwards the edits of FK31203 and FK31214 to the rule object for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProjectField11_156a05 : cEdit
    {
        public NACRS_ProjectField11_156a05(IModule module, bool externalOccurrence)
            : base(module, "156a05", externalOccurrence)
        {
        }

        /// <summary>
        /// Create is called on every Validate, so the fiscal year read at that moment selects the
        /// rule set. A null result skips the check.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField11_156a05(
                Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID],
                messages, occurrenceNumber,
                Module.Fields["FK31203"].FieldEdits(),
                Module.Fields["FK31214"].FieldEdits());
        }
    }
}
