/*
 * Check "M18 79C" resolves the fiscal year's edit methods and passes the messages and FK11908's
 * FieldEdit(1).
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_DeliveryDate_M18_79_C : cEdit
    {
        public MADE_DAD_DeliveryDate_M18_79_C(IModule module, bool externalOccurrence = false) : base(module, "M18 79C", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // It takes the same input as "M18 79A" but calls a separate method,
            // DeliveryDate_M18_79_C.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DeliveryDate_M18_79_C(messages, Module.Fields["FK11908"].FieldEdit(1));
        }
    }
}
