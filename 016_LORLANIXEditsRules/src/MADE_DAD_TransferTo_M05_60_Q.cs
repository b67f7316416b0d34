/*
 * Check "M05 60Q" resolves the fiscal year's edit methods and passes the messages with
 * FieldEdit(1) of FK10404 and then FK10405.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_TransferTo_M05_60_Q : cEdit
    {
        public MADE_DAD_TransferTo_M05_60_Q(IModule module, bool externalOccurrence = false) : base(module, "M05 60Q", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // It is the only TransferTo edit that reads FK10405 and does not read FK10607.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferTo_M05_60_Q(messages, Module.Fields["FK10404"].FieldEdit(1), Module.Fields["FK10405"].FieldEdit(1));
        }
    }
}
