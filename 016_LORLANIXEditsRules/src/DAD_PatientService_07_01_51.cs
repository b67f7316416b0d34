using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Patient Service Is Rehabilitation When Admission Condition Is Rehabilitation And Formerly In Rehabilitation Bed Is Yes
    /// </summary>
	public class DAD_PatientService_07_01_51: cEdit
	{
        /// <summary>
        /// Registers this rule under edit code "07 01 51", which inspects every service occurrence.
        /// </summary>
        public DAD_PatientService_07_01_51(IModule module, bool externalOccurrence)
			: base(module, "07 01 51", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // All service occurrences are passed, plus the current occurrence number, so the logic
            // can judge one row against the others.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .PatientService_07_01_51(messages, occurrenceNumber, Module.Fields["FK10903"].FieldEdits(), Module.Fields["FK10106"].FieldEdit(1));
        }
    }
}
