/*
 * Edit 18 01 05a NT passes FieldEdit(1) of FK10014, the JurisdictionCode record setting and
 * FieldEdit(1) of FK11902 to NT_PreviousTermDeliveries_18_01_05_A of the fiscal-year rule set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NT_PreviousTermDeliveries_18_01_05_A : cEdit
    {
        public DAD_NT_PreviousTermDeliveries_18_01_05_A(IModule module, bool externalOccurrence)
            : base(module, "18 01 05a NT", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The argument order is fixed by the rule method's parameters: FK10014, then
            // jurisdiction, then FK11902.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .NT_PreviousTermDeliveries_18_01_05_A(
                    messages,
                    Module.Fields["FK10014"].FieldEdit(1),
                    Module.ModuleElement.RecordElement[eRecordSettingKey.JurisdictionCode],
                    Module.Fields["FK11902"].FieldEdit(1));
        }
    }
}
