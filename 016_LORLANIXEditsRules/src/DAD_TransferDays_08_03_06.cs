using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Alternate Level Of Care (ALC) Transfer Service Days Is Blank
    /// </summary>
	public class DAD_TransferDays_08_03_06: cEdit
	{
        /// <summary>
        /// Registers this rule under edit code "08 03 06", which checks only the days field.
        /// </summary>
        public DAD_TransferDays_08_03_06(IModule module, bool externalOccurrence)
			: base(module, "08 03 06", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Only the days occurrences and the row number are passed. A null factory result for
            // the fiscal year means nothing is reported.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .TransferDays_08_03_06(messages, occurrenceNumber, Module.Fields["FK10905"].FieldEdits());
        }
    }
}
