using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Discharge Disposition Is Not Transfer To Hospital And Transfer Institution Is Not Blank
    /// </summary>
	public class DAD_DischargeDisposition_05_05_05_A: cEdit
	{
        /// <summary>
        /// Registers this rule under edit code "05 05 05a". Rules b, c and d share the disposition
        /// field.
        /// </summary>
        public DAD_DischargeDisposition_05_05_05_A(IModule module, bool externalOccurrence = false)
			: base(module, "05 05 05a", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Disposition is checked against one first-occurrence field. A null factory result
            // means no validation and no message.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DischargeDisposition_05_05_05_A(messages, Module.Fields["FK10405"].FieldEdit(1), Module.Fields["FK10014"].FieldEdit(1));
        }
    }
}
