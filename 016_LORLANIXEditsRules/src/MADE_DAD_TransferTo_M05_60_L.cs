/*
 * Check "M05 60L" resolves the fiscal year's edit methods and passes the messages with
 * FieldEdit(1) of FK10404 and then FK10607.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_TransferTo_M05_60_L : cEdit
    {
        public MADE_DAD_TransferTo_M05_60_L(IModule module, bool externalOccurrence = false) : base(module, "M05 60L", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The field order is reversed compared with the other TransferTo edits, so it must
            // stay matched to TransferTo_M05_60_L's parameters.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferTo_M05_60_L(messages, Module.Fields["FK10404"].FieldEdit(1), Module.Fields["FK10607"].FieldEdit(1));
        }
    }
}
