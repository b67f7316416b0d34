/*
 * Edit 80a06 passes the edits of FK31203, FK31205 and FK30806 to ProjectField2_80a06 on the
 * fiscal-year rule object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProjectField2_80a06 : cEdit
    {
        public NACRS_ProjectField2_80a06(IModule module, bool externalOccurrence)
            : base(module, "80a06", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When ExternalOccurrence is true, the occurrence number is forced to 0 first, so a
            // call with 3 forwards 0. Otherwise the number passes through unchanged.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // The whole call is skipped if Create returns null.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField2_80a06(
                    Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID],
                    messages, occurrenceNumber,
                    Module.Fields["FK31203"].FieldEdits(),
                    Module.Fields["FK31205"].FieldEdits(),
                    Module.Fields["FK30806"].FieldEdits());
        }
    }
}
