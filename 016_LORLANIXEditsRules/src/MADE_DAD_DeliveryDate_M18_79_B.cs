/*
 * Check "M18 79B" resolves the fiscal year's edit methods and passes the messages, FK11908's
 * FieldEdit(1) and FK10903's FieldEdits().
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_DeliveryDate_M18_79_B : cEdit
    {
        public MADE_DAD_DeliveryDate_M18_79_B(IModule module, bool externalOccurrence = false) : base(module, "M18 79B", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK11908 uses a single FieldEdit(1) while FK10903 passes its FieldEdits();
            // occurrenceNumber is ignored.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DeliveryDate_M18_79_B(messages, Module.Fields["FK11908"].FieldEdit(1), Module.Fields["FK10903"].FieldEdits());
        }
    }
}
