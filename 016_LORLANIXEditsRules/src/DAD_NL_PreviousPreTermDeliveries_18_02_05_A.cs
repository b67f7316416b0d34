/*
 * Validates edit "18 02 05a NL" by passing FK10014, the record's ViewName setting and FK11903 to
 * the fiscal-year edit methods. occurrenceNumber is not used.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NL_PreviousPreTermDeliveries_18_02_05_A : cEdit
    {
        public DAD_NL_PreviousPreTermDeliveries_18_02_05_A(IModule module, bool externalOccurrence)
            : base(module, "18 02 05a NL", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var mod = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // "18 02 05 SK B" passes the same three inputs to its own rule method.
            mod?.NL_PreviousPreTermDeliveries_18_02_05_A(messages, Module.Fields["FK10014"].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.ViewName], Module.Fields["FK11903"].FieldEdit(1));
        }
    }
}
