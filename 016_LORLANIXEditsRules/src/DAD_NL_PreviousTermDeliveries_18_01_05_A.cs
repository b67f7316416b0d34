/*
 * Edit "18 01 05 NL" sends FK10014, the ViewName setting and FK11902 to the edit methods
 * DAD_EditMethodFactory returns for the fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NL_PreviousTermDeliveries_18_01_05_A : cEdit
    {
        public DAD_NL_PreviousTermDeliveries_18_01_05_A(IModule module, bool externalOccurrence)
            : base(module, "18 01 05 NL", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var mod = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The inputs are the same as for "18 01 05 SK B". occurrenceNumber is ignored, and a
            // null from Create skips the check.
            mod?.NL_PreviousTermDeliveries_18_01_05_A(messages, Module.Fields["FK10014"].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.ViewName], Module.Fields["FK11902"].FieldEdit(1));
        }
    }
}
