namespace LORLANIX.EditsRules
{
	/// <summary>
	/// If Entry [MD-4236] or [MD-4237] or [MD-4238], then Entry [MA-2000] must not equal [MA-10107] through [MA-10122]
	/// </summary>   
	public class DAD_GestationalAge_18_06_05_F : cEdit
	{
		public DAD_GestationalAge_18_06_05_F(ClassInterfaces.IModule module, bool externalOccurrence = false) : base(module, "18 06 05F", externalOccurrence)
		{
		}
		public override void Validate(int occurrenceNumber, ClassInterfaces.IMessages messages)
		{
			// Passes the study-period setting and the first occurrence of FK11907. When Create
			// returns null for the fiscal year, the check is skipped.
			DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
				GestationalAge_18_06_05_F(messages, Module.ModuleElement.RecordElement[ClassInterfaces.eRecordSettingKey.Get_StudyPeriod],
				Module.Fields["FK11907"].FieldEdit(1));
		}

	}
}
