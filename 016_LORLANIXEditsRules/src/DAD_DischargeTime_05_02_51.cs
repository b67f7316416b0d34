using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Discharge Time Is Not GT/Equals Admission Time When Discharge Disposition Is Still Here
    /// </summary>
	public class DAD_DischargeTime_05_02_51: cEdit
	{
        /// <summary>
        /// Registers this rule under edit code "05 02 51", which compares discharge time against
        /// admission time.
        /// </summary>
        public DAD_DischargeTime_05_02_51(IModule module, bool externalOccurrence = false)
			: base(module, "05 02 51", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Order is discharge time, then discharge date, then admission date, then admission
            // time. Reordering them would compare the wrong values without any error.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DischargeTime_05_02_51(messages, Module.Fields["FK10403"].FieldEdit(1), Module.Fields["FK10402"].FieldEdit(1), Module.Fields["FK10302"].FieldEdit(1), Module.Fields["FK10303"].FieldEdit(1));


        }
    }
}
