/*
 * Runs edit 07 01 05d by passing the values of FK10903 and FK10014 to the edit method picked for
 * the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Main Patient Service Is Inconsistent With Moved From Service Ward
    /// </summary>
    public class DAD_MainPatientService_07_01_05_D: cEdit
	{
        /// <summary>
        /// externalOccurrence has no default here, so every caller must supply it.
        /// </summary>
        public DAD_MainPatientService_07_01_05_D(IModule module, bool externalOccurrence)
			: base(module, "07 01 05d", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // A null factory result skips the check without adding a message.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .MainPatientService_07_01_05_D(messages, Module.Fields["FK10903"].FieldEdit(1), Module.Fields["FK10014"].FieldEdit(1));
        }
    }
}
