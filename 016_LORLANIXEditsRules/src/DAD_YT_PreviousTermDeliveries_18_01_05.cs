/*
 * Runs the "18 01 05 YT" edit by passing FK10014, the record's SCR_OB_GEST_START setting and
 * FK11902 to the rule object for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class DAD_YT_PreviousTermDeliveries_18_01_05 : cEdit
    {
        public DAD_YT_PreviousTermDeliveries_18_01_05(IModule module, bool externalOccurrence)
            : base(module, "18 01 05 YT", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethods = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // No check takes place when the factory returns null for the fiscal year. The three
            // inputs are positional and follow the rule's parameters.
            editMethods?.YT_PreviousTermDeliveries_18_01_05(
                messages,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.SCR_OB_GEST_START],
                Module.Fields["FK11902"].FieldEdit(1)
            );
        }
    }
}
