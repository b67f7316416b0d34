using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Main Patient Service Is Blank When Formerly In Psych Bed = Yes
    /// </summary>
	public class DAD_MainPatientService_07_01_05_C: cEdit
	{
        /// <summary>
        /// Registers this rule under edit code "07 01 05c", which pairs the service field with one
        /// other field.
        /// </summary>
        public DAD_MainPatientService_07_01_05_C(IModule module, bool externalOccurrence = false)
			: base(module, "07 01 05c", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Only occurrence 1 of each field is passed; any additional service rows are ignored
            // by this rule.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .MainPatientService_07_01_05_C(messages, Module.Fields["FK10903"].FieldEdit(1), Module.Fields["FK10305"].FieldEdit(1));
        }
    }
}
