using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Transfer Service Is Not An Alternate Level Of Care (ALC) For An Acute Care Episode
    /// </summary>
	public class DAD_TransferService_08_01_05_B: cEdit
	{
        /// <summary>
        /// Registers this rule under edit code "08 01 05b", which checks service occurrences.
        /// </summary>
        public DAD_TransferService_08_01_05_B(IModule module, bool externalOccurrence)
			: base(module, "08 01 05b", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The full service list and the current occurrence number are passed; the number is
            // not reset for external runs here.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .TransferService_08_01_05_B(messages, occurrenceNumber, Module.Fields["FK10903"].FieldEdits());
        }
    }
}
