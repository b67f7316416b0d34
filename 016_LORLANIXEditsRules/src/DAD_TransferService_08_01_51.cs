using LORLANIX.ClassInterfaces;
using System.Reflection;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Transfer Service Is Psychiatry (PZ) When Formerly In Psych Bed Is Yes
    /// </summary>
	public class DAD_TransferService_08_01_51: cEdit
	{
        /// <summary>
        /// Registers this rule under edit code "08 01 51". It has no external-occurrence reset,
        /// unlike some other transfer rules.
        /// </summary>
        public DAD_TransferService_08_01_51(IModule module, bool externalOccurrence)
			: base(module, "08 01 51", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The caller's occurrence number is always passed unchanged, together with the full
            // service list and its first entry.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .TransferService_08_01_51(messages, occurrenceNumber, Module.Fields["FK10903"].FieldEdits(), Module.Fields["FK10903"].FieldEdit(1));
        }
    }
}
