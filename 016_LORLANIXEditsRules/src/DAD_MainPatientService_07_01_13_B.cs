using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Main Patient Service Is Family Birthing Unit (FB) When Nursing Home Service Is Blank And Institution Is Not Nursing Home
    /// </summary>
	public class DAD_MainPatientService_07_01_13_B: cEdit
	{
        /// <summary>
        /// Registers this rule under edit code "07 01 13b", which uses three first-occurrence
        /// fields.
        /// </summary>
        public DAD_MainPatientService_07_01_13_B(IModule module, bool externalOccurrence = false)
			: base(module, "07 01 13b", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Order is service, then two other fields. When no logic exists for the fiscal year,
            // no message is reported.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .MainPatientService_07_01_13_B(messages, Module.Fields["FK10903"].FieldEdit(1), Module.Fields["FK10014"].FieldEdit(1), Module.Fields["FK10306"].FieldEdit(1));
        }
    }
}
