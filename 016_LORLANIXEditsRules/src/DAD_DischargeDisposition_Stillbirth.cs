using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Discharge Disposition Is Not Still Here If Abstract BirthWeight >= 500g Or Age >= 20 Weeks
    /// </summary>
	public class DAD_DischargeDisposition_Stillbirth: cEdit
	{
        /// <summary>
        /// This rule's code is a descriptive name rather than a numeric code like the other rules.
        /// </summary>
        public DAD_DischargeDisposition_Stillbirth(IModule module, bool externalOccurrence = false)
			: base(module, "DischargeDisposition_Stillbirth", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Disposition goes first and the second field after it. If no logic exists for the
            // fiscal year, no message is produced.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DischargeDisposition_Stillbirth(messages, Module.Fields["FK10405"].FieldEdit(1), Module.Fields["FK10306"].FieldEdit(1));
        }
    }
}
