namespace LORLANIX.EditsRules
{
	/// <summary>
	/// If Entry [MD-4232] or [MD-4233] or [MD-4234], then [MA-4199]=c20-24, d25-29, c30-34,or d35
	/// </summary>  
	public class DAD_PreviousLiveBirths_18_05_10_E : cEdit
	{
		public DAD_PreviousLiveBirths_18_05_10_E(ClassInterfaces.IModule module, bool externalOccurrence = false) : base(module, "18 05 10E", externalOccurrence)
		{
		}
		public override void Validate(int occurrenceNumber, ClassInterfaces.IMessages messages)
		{
			// Passes the study-period setting and only occurrence 1 of FK11906. When the fiscal
			// year has no rule set, this check does nothing.
			DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
				PreviousLiveBirths_18_05_10_E(messages, Module.ModuleElement.RecordElement[ClassInterfaces.eRecordSettingKey.Get_StudyPeriod],
				Module.Fields["FK11906"].FieldEdit(1));
		}

	}
}
