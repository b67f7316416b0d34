/*
 * Edit 159a01 delegates to ProjectField14_159a01 on the fiscal-year rule object, passing the edits
 * of FK31203 and FK31217 along with the data element ID.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProjectField14_159a01 : cEdit
    {
        public NACRS_ProjectField14_159a01(IModule module, bool externalOccurrence)
            : base(module, "159a01", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The occurrence number goes through unchanged. A null from Create means no check
            // runs.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField14_159a01(
                Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID],
                messages, occurrenceNumber,
                Module.Fields["FK31203"].FieldEdits(),
                Module.Fields["FK31217"].FieldEdits());
        }
    }
}
