/*
 * Runs edit 05 02 16 on the first value of field FK10403 through the edit method for the record's
 * fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Discharge Time Is Not Valid
    /// </summary>
	public class DAD_DischargeTime_05_02_16: cEdit
	{
        public DAD_DischargeTime_05_02_16(IModule module, bool externalOccurrence = false)
			: base(module, "05 02 16", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Nothing is checked when the factory has no edit method for the fiscal year.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DischargeTime_05_02_16(messages, Module.Fields["FK10403"].FieldEdit(1));
        }
    }
}
