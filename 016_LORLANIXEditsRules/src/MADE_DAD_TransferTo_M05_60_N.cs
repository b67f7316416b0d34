/*
 * Check "M05 60N" resolves the fiscal year's edit methods and passes the messages with
 * FieldEdit(1) of FK10607 and then FK10404.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_TransferTo_M05_60_N : cEdit
    {
        public MADE_DAD_TransferTo_M05_60_N(IModule module, bool externalOccurrence = false) : base(module, "M05 60N", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Nothing runs when Create returns null; occurrenceNumber is unused.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferTo_M05_60_N(messages, Module.Fields["FK10607"].FieldEdit(1), Module.Fields["FK10404"].FieldEdit(1));
        }
    }
}
