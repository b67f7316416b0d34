/*
 * Runs edit 08 03 16 by passing the occurrence number together with all values of FK10905 and
 * FK10903 to the edit method chosen for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Number Of ALC Transfer Days Is Not Valid
    /// </summary>
	public class DAD_TransferDays_08_03_16: cEdit
	{
        public DAD_TransferDays_08_03_16(IModule module, bool externalOccurrence)
			: base(module, "08 03 16", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The edit method receives FK10905 first and FK10903 second, and this order must match
            // its parameters.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .TransferDays_08_03_16(messages, occurrenceNumber, Module.Fields["FK10905"].FieldEdits(), Module.Fields["FK10903"].FieldEdits());
        }
    }
}
