/*
 * Connects edit 156a02 to the cEdit base. The rule body is ProjectField11_156a02 on the factory's
 * object for the record's fiscal year, which receives the edits of FK31203 and FK31214.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProjectField11_156a02 : cEdit
    {
        public NACRS_ProjectField11_156a02(IModule module, bool externalOccurrence)
            : base(module, "156a02", externalOccurrence)
        {
        }

        /// <summary>
        /// Arguments are positional, so FK31203 must stay before FK31214 to line up with the rule
        /// method's parameters.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField11_156a02(
                Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID],
                messages, occurrenceNumber,
                Module.Fields["FK31203"].FieldEdits(),
                Module.Fields["FK31214"].FieldEdits());
        }
    }
}
