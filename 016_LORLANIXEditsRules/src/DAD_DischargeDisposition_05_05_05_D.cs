using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Discharge Disposition Is Not Still Here And Formerly In Palliative Care Bed Is Not Unknown
    /// </summary>
	public class DAD_DischargeDisposition_05_05_05_D: cEdit
	{
        /// <summary>
        /// Registers this rule under edit code "05 05 05d", the last of the b, c and d group.
        /// </summary>
        public DAD_DischargeDisposition_05_05_05_D(IModule module, bool externalOccurrence = false)
			: base(module, "05 05 05d", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Same arguments as b and c. When no logic exists for the fiscal year, no message is
            // added for this record.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DischargeDisposition_05_05_05_D(messages, Module.Fields["FK10405"].FieldEdit(1), Module.Fields["FK10305"].FieldEdit(1));
        }
    }
}
