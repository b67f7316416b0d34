/*
 * Runs edit 07 01 16 on the value of FK10903 using the edit method that the factory returns for
 * the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Patient Service Is Valid (MIS 10)
    /// </summary>
	public class DAD_MainPatientService_07_01_16: cEdit
	{
        /// <summary>
        /// externalOccurrence must be given explicitly and is forwarded to cEdit unchanged, along
        /// with the edit code.
        /// </summary>
        public DAD_MainPatientService_07_01_16(IModule module, bool externalOccurrence)
			: base(module, "07 01 16", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .MainPatientService_07_01_16(messages, Module.Fields["FK10903"].FieldEdit(1));
        }
    }
}
