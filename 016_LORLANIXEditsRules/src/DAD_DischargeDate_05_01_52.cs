/*
 * Runs edit 05 01 52 by passing fields FK10402 and FK10302 to the edit method that the factory
 * picks for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Discharge Date Is Not GE Admission Date
    /// </summary>
	public class DAD_DischargeDate_05_01_52: cEdit
	{
        public DAD_DischargeDate_05_01_52(IModule module, bool externalOccurrence = false)
			: base(module, "05 01 52", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // A null from the factory skips the check silently, and occurrenceNumber is not passed
            // on.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DischargeDate_05_01_52(messages, Module.Fields["FK10402"].FieldEdit(1), Module.Fields["FK10302"].FieldEdit(1));
        }
    }
}
