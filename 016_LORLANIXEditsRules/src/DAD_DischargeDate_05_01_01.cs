using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Discharge Date Is Not LE Abstract Date + 120 Days If Discharge Disposition Is Still Here And Institution Created Is CIHI
    /// </summary>
	public class DAD_DischargeDate_05_01_01: cEdit
	{
        /// <summary>
        /// Registers this rule under edit code "04 15 01"'s neighbour code "05 01 01", tied to the
        /// discharge date field.
        /// </summary>
        public DAD_DischargeDate_05_01_01(IModule module, bool externalOccurrence = false)
			: base(module, "05 01 01", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Only the first discharge date occurrence is passed. A null factory result for the
            // fiscal year skips the check silently.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DischargeDate_05_01_01(messages, Module.Fields["FK10402"].FieldEdit(1));
        }
    }
}
