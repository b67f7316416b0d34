using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Discharge Disposition Is Not Still Here And Formerly In Rehabilitation Bed Is Not Unknown
    /// </summary>
	public class DAD_DischargeDisposition_05_05_05_C: cEdit
	{
        /// <summary>
        /// Registers this rule under edit code "05 05 05c". It reads the same fields as b and d.
        /// </summary>
        public DAD_DischargeDisposition_05_05_05_C(IModule module, bool externalOccurrence = false)
			: base(module, "05 05 05c", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Same arguments as b and d. The differences between these rules live entirely inside
            // the year-specific methods.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DischargeDisposition_05_05_05_C(messages, Module.Fields["FK10405"].FieldEdit(1), Module.Fields["FK10305"].FieldEdit(1));
        }
    }
}
