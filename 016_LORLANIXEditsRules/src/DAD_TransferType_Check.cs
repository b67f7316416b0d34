/*
 * Runs the "TransferType_Check" edit. It passes the messages and the full FK10904, FK11003 and
 * FK11105 edit lists to the edit methods for the record's fiscal year. The occurrence number is
 * not forwarded.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_TransferType_Check : cEdit
    {
        public DAD_TransferType_Check(IModule module, bool externalOccurrence) : base(module, "TransferType_Check", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // A null factory result skips the check and its three field lookups.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferType_Check(messages,
       Module.Fields["FK10904"].FieldEdits(),
       Module.Fields["FK11003"].FieldEdits(),
       Module.Fields["FK11105"].FieldEdits()
       );
        }
    }
}
