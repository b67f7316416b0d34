/*
 * Runs edit 08 01 16 by passing the occurrence number and all values of FK10903 and FK10905 to the
 * edit method for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Transfer Service Is Valid (MIS 10)
    /// </summary>
    public class DAD_TransferService_08_01_16: cEdit
	{
        public DAD_TransferService_08_01_16(IModule module, bool externalOccurrence)
			: base(module, "08 01 16", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The order here is FK10903 then FK10905, the reverse of the call in edit 08 03 16. If
            // the factory returns null, no message is added.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .TransferService_08_01_16(messages, occurrenceNumber, Module.Fields["FK10903"].FieldEdits(), Module.Fields["FK10905"].FieldEdits());
        }
    }
}
