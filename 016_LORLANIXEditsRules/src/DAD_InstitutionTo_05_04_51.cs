using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Institution To (Discharge Institution or Postal Code) Is Blank When Discharge Disposition Is Other And Institution Is CIHI And Province/Territory = HO Or YT
    /// </summary>
	public class DAD_InstitutionTo_05_04_51: cEdit
	{
        /// <summary>
        /// Registers this rule under edit code "05 04 51", pairing the receiving institution with
        /// the disposition field.
        /// </summary>
        public DAD_InstitutionTo_05_04_51(IModule module, bool externalOccurrence = false)
			: base(module, "05 04 51", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The institution goes first and the disposition second. Both are occurrence 1; if the
            // fiscal year has no logic, the check is skipped.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .InstitutionTo_05_04_51(messages, Module.Fields["FK10404"].FieldEdit(1), Module.Fields["FK10405"].FieldEdit(1));
        }
    }
}
