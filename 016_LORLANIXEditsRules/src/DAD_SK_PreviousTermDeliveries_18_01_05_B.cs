/*
 * Checks edit "18 01 05 SK B" by giving the fiscal-year edit methods FK10014, the record's
 * ViewName setting and FK11902.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_SK_PreviousTermDeliveries_18_01_05_B : cEdit
    {
        public DAD_SK_PreviousTermDeliveries_18_01_05_B(IModule module, bool externalOccurrence)
            : base(module, "18 01 05 SK B", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var mod = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The inputs are the same as for "18 01 05 NL". occurrenceNumber is ignored, and a
            // null from Create skips the check.
            mod?.SK_PreviousTermDeliveries_18_01_05_B(messages, Module.Fields["FK10014"].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.ViewName], Module.Fields["FK11902"].FieldEdit(1));
        }
    }
}
