/*
 * Edit 80a02 forwards the edits of FK31203 and FK31205 to ProjectField2_80a02 on the object chosen
 * for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProjectField2_80a02 : cEdit
    {
        public NACRS_ProjectField2_80a02(IModule module, bool externalOccurrence)
            : base(module, "80a02", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The occurrence number goes through as given, unlike 80a06, which zeroes it for
            // external occurrences. A null rule object skips the call.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField2_80a02(
                    Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID],
                    messages, occurrenceNumber,
                    Module.Fields["FK31203"].FieldEdits(),
                    Module.Fields["FK31205"].FieldEdits());
        }
    }
}
