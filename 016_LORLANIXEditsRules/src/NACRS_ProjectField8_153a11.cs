/*
 * Edit 153a11 takes the same three fields as 153a10, FK31203, FK31211 and FK31212, but calls
 * ProjectField8_153a11.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProjectField8_153a11 : cEdit
    {
        public NACRS_ProjectField8_153a11(IModule module, bool externalOccurrence)
            : base(module, "153a11", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // There is no ExternalOccurrence handling here, so the occurrence number is passed as
            // received. A null rule object skips the call.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField8_153a11(
                Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID],
                messages, occurrenceNumber,
                Module.Fields["FK31203"].FieldEdits(),
                Module.Fields["FK31211"].FieldEdits(),
                Module.Fields["FK31212"].FieldEdits());
        }
    }
}
