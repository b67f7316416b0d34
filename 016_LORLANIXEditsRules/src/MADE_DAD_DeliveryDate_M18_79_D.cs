/*
 * Check "M18 79D" resolves the fiscal year's edit methods and passes the messages with
 * FieldEdit(1) of FK11908 and FK12020.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_DeliveryDate_M18_79_D : cEdit
    {
        public MADE_DAD_DeliveryDate_M18_79_D(IModule module, bool externalOccurrence = false) : base(module, "M18 79D", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK11908 comes first and FK12020 second; reordering would pass the wrong field to
            // each parameter.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DeliveryDate_M18_79_D(messages, Module.Fields["FK11908"].FieldEdit(1), Module.Fields["FK12020"].FieldEdit(1));
        }
    }
}
