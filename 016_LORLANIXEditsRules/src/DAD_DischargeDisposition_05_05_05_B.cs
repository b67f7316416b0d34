using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Discharge Disposition Is Not Still Here And Formerly In Psych Bed Is Not Unknown
    /// </summary>
	public class DAD_DischargeDisposition_05_05_05_B: cEdit
	{
        /// <summary>
        /// Registers this rule under edit code "05 05 05b". It takes the same two fields as c and
        /// d.
        /// </summary>
        public DAD_DischargeDisposition_05_05_05_B(IModule module, bool externalOccurrence = false)
			: base(module, "05 05 05b", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The inputs are identical to those of c and d; only the year-specific method decides
            // which condition this rule checks.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DischargeDisposition_05_05_05_B(messages, Module.Fields["FK10405"].FieldEdit(1), Module.Fields["FK10305"].FieldEdit(1));
        }
    }
}
