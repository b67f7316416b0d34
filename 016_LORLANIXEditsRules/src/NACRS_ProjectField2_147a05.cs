/*
 * Edit 147a05 delegates to ProjectField2_147a05 on the fiscal-year rule object, passing the edits
 * of FK31203 and FK31205 with the data element ID and the occurrence number.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProjectField2_147a05 : cEdit
    {
        public NACRS_ProjectField2_147a05(IModule module, bool externalOccurrence)
            : base(module, "147a05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // A null from Create means this edit reports nothing.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField2_147a05(
                Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID],
                messages, occurrenceNumber,
                Module.Fields["FK31203"].FieldEdits(),
                Module.Fields["FK31205"].FieldEdits());
        }
    }
}
