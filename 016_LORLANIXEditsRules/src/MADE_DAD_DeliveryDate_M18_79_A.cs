/*
 * Check "M18 79A" resolves the fiscal year's edit methods and passes only the messages and
 * FK11908's FieldEdit(1).
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_DeliveryDate_M18_79_A : cEdit
    {
        public MADE_DAD_DeliveryDate_M18_79_A(IModule module, bool externalOccurrence = false) : base(module, "M18 79A", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Nothing runs when Create returns null; occurrenceNumber is unused.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DeliveryDate_M18_79_A(messages, Module.Fields["FK11908"].FieldEdit(1));
        }
    }
}
