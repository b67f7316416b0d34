using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Main Patient Service Is Not Blank If Admission Category Is Day Surgery And Condition Is Post Hospital Stay
    /// </summary>
    public class DAD_MainPatientService_07_01_05_A: cEdit
	{
        /// <summary>
        /// Registers this rule under edit code "07 01 05a". Its admission conditions are decided
        /// inside the year-specific logic.
        /// </summary>
        public DAD_MainPatientService_07_01_05_A(IModule module, bool externalOccurrence)
			: base(module, "07 01 05a", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Only the first service entry is passed, so any admission-category test must come
            // from within the year-specific method.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .MainPatientService_07_01_05_A(messages, Module.Fields["FK10903"].FieldEdit(1));
        }
    }
}
