using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Institution For Continuing Care Or Alternative Level Of Care (MIS 19) Is Not Blank When Date Being Transferred/discharged Is After FDRO+30
    /// </summary>
	public class DAD_InstitutionTo_05_04_05_B: cEdit
	{
        /// <summary>
        /// Registers this rule under edit code "05 04 05b", the companion of "05 04 05a" with
        /// different inputs.
        /// </summary>
        public DAD_InstitutionTo_05_04_05_B(IModule module, bool externalOccurrence = false)
			: base(module, "05 04 05b", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Only first occurrences are passed. Any date arithmetic happens inside the
            // year-specific method, not here.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .InstitutionTo_05_04_05_B(messages, Module.Fields["FK10404"].FieldEdit(1), Module.Fields["FK10014"].FieldEdit(1));
        }
    }
}
