/*
 * Edit "18 02 05 SK B" passes FK10014, the record's ViewName setting and FK11903 to the
 * fiscal-year edit methods.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_SK_PreviousPreTermDeliveries_18_02_05_B : cEdit
    {
        public DAD_SK_PreviousPreTermDeliveries_18_02_05_B(IModule module, bool externalOccurrence)
            : base(module, "18 02 05 SK B", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var mod = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The inputs are the same as for "18 02 05a NL". occurrenceNumber is ignored, and
            // nothing runs when Create returns null.
            mod?.SK_PreviousPreTermDeliveries_18_02_05_B(messages, Module.Fields["FK10014"].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.ViewName], Module.Fields["FK11903"].FieldEdit(1));
        }
    }
}
