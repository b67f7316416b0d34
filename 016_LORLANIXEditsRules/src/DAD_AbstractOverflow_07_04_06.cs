/*
 * Runs edit 07 04 06 by handing the first value of field FK10503 to the edit method that the
 * factory picks for the record's fiscal year, which records any messages.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Abstract Overflow Is Not Valid
    /// </summary>
	public class DAD_AbstractOverflow_07_04_06: cEdit
	{
        public DAD_AbstractOverflow_07_04_06(IModule module, bool externalOccurrence = false)
			: base(module, "07 04 06", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If the factory returns null for this fiscal year, no check runs and no message is
            // added.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .AbstractOverflow_07_04_06(messages, Module.Fields["FK10503"].FieldEdit(1));
        }
    }
}
