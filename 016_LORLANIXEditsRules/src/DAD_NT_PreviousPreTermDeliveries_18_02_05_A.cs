/*
 * Edit 18 02 05a NT forwards FieldEdit(1) of FK10014, the JurisdictionCode record setting and
 * FieldEdit(1) of FK11903 to the fiscal-year rule method. It ignores the occurrence number.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NT_PreviousPreTermDeliveries_18_02_05_A : cEdit
    {
        public DAD_NT_PreviousPreTermDeliveries_18_02_05_A(IModule module, bool externalOccurrence)
            : base(module, "18 02 05a NT", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // A null factory result leaves the three arguments unevaluated and adds no message.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .NT_PreviousPreTermDeliveries_18_02_05_A(
                    messages,
                    Module.Fields["FK10014"].FieldEdit(1),
                    Module.ModuleElement.RecordElement[eRecordSettingKey.JurisdictionCode],
                    Module.Fields["FK11903"].FieldEdit(1));
        }
    }
}
