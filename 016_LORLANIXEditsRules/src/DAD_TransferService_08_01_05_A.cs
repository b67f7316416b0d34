using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Transfer Service Is Not Inconsistent With Transfer Date When Institution Created Is CIHI
    /// </summary>
    public class DAD_TransferService_08_01_05_A: cEdit
	{
        /// <summary>
        /// Registers this rule under edit code "08 01 05a", which can run as an external-occurrence
        /// rule.
        /// </summary>
        public DAD_TransferService_08_01_05_A(IModule module, bool externalOccurrence)
			: base(module, "08 01 05a", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // In an external run the check covers the whole record, not a single service row.
            if (ExternalOccurrence)
            {
                // So the occurrence is zeroed; a caller's row number would otherwise be passed
                // through.
                occurrenceNumber = 0;
            }

            // All service occurrences plus one first-occurrence field are passed to the
            // year-specific logic.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .TransferService_08_01_05_A(messages, occurrenceNumber, Module.Fields["FK10903"].FieldEdits(), Module.Fields["FK10014"].FieldEdit(1));
        }
    }
}
