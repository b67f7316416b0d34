/*
 * Runs edit 07 03 05a on the value of FK10502 through the edit method that the factory picks for
 * the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Birth Weight Is Not Valid
    /// </summary>
	public class DAD_Weight_07_03_05_A: cEdit
	{
        public DAD_Weight_07_03_05_A(IModule module, bool externalOccurrence = false)
			: base(module, "07 03 05a", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When the factory returns null, no check runs and no message is added.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .Weight_07_03_05_A(messages, Module.Fields["FK10502"].FieldEdit(1));
        }
    }
}
