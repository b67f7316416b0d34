using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Discharge Time Is Blank And Discharge Date Is Not Blank And Discharge Disposition Is Blank And Institution Created Is CIHI
    /// </summary>
	public class DAD_DischargeTime_05_02_05: cEdit
	{
        /// <summary>
        /// Registers this rule under edit code "05 02 05". Its condition is decided inside the
        /// year-specific logic, not here.
        /// </summary>
        public DAD_DischargeTime_05_02_05(IModule module, bool externalOccurrence = false)
			: base(module, "05 02 05", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Only the discharge time is passed, so any date or disposition conditions must come
            // from inside the year-specific method.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DischargeTime_05_02_05(messages, Module.Fields["FK10403"].FieldEdit(1));
        }
    }
}
