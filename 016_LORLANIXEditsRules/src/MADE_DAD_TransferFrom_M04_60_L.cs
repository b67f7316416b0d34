/*
 * Check "M04 60L" resolves the fiscal year's edit methods and passes the messages with
 * FieldEdit(1) of FK10606 and then FK10304.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_TransferFrom_M04_60_L : cEdit
    {
        public MADE_DAD_TransferFrom_M04_60_L(IModule module, bool externalOccurrence = false) : base(module, "M04 60L", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Nothing runs when Create returns null; occurrenceNumber is unused.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferFrom_M04_60_L(messages, Module.Fields["FK10606"].FieldEdit(1), Module.Fields["FK10304"].FieldEdit(1));
        }
    }
}
