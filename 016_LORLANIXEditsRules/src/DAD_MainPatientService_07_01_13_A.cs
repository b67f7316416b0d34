using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Main Patient Service Is Rehabilitation (RB) And There Is No Main Condition
    /// </summary>
	public class DAD_MainPatientService_07_01_13_A: cEdit
	{
        /// <summary>
        /// Registers this rule under edit code "07 01 13a", which combines the service field with
        /// one other field.
        /// </summary>
        public DAD_MainPatientService_07_01_13_A(IModule module, bool externalOccurrence = false)
			: base(module, "07 01 13a", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Service goes first and the second field after it. A null factory result for the
            // fiscal year means no check is made.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .MainPatientService_07_01_13_A(messages, Module.Fields["FK10903"].FieldEdit(1), Module.Fields["FK10306"].FieldEdit(1));
        }
    }
}
