/*
 * Check "M18 79E" resolves the fiscal year's edit methods and passes the messages with
 * FieldEdit(1) of FK11908 and FK10302.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_DeliveryDate_M18_79_E : cEdit
    {
        public MADE_DAD_DeliveryDate_M18_79_E(IModule module, bool externalOccurrence = false) : base(module, "M18 79E", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The null-conditional call skips the check if no methods exist for the fiscal year.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DeliveryDate_M18_79_E(messages, Module.Fields["FK11908"].FieldEdit(1), Module.Fields["FK10302"].FieldEdit(1));
        }
    }
}
