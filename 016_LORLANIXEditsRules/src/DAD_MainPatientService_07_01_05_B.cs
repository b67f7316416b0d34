using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Main Patient Service Is Blank When Legal Status Under The Mental Health Act (MIS 4) = Involuntary Admission And Patient Is Psychiatric
    /// </summary>
    public class DAD_MainPatientService_07_01_05_B: cEdit
	{
        /// <summary>
        /// Registers this rule under edit code "07 01 05b", which uses three first-occurrence
        /// fields.
        /// </summary>
        public DAD_MainPatientService_07_01_05_B(IModule module, bool externalOccurrence = false)
			: base(module, "07 01 05b", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Service goes first, then two other fields. If the factory yields null for the fiscal
            // year, the rule reports nothing.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .MainPatientService_07_01_05_B(messages, Module.Fields["FK10903"].FieldEdit(1), Module.Fields["FK10014"].FieldEdit(1), Module.Fields["FK10305"].FieldEdit(1));
        }
    }
}
