namespace LORLANIX.EditsRules
{
	/// <summary>
	/// If Entry [MD-4228] or [MD-4229] or [MD-4230], then [MA-4198]=c20-24, d25-29, c30-34, or d35
	/// </summary>
	public class DAD_PreviousTherapeuticAbortions_18_04_10_D : cEdit
	{
		public DAD_PreviousTherapeuticAbortions_18_04_10_D(ClassInterfaces.IModule module, bool externalOccurrence = false) : base(module, "18 04 10D", externalOccurrence)
		{
		}
		public override void Validate(int occurrenceNumber, ClassInterfaces.IMessages messages)
		{
			// Passes the study-period setting and the first occurrence of FK11905. When no rule
			// set exists for the fiscal year, no message is added.
			DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
				PreviousTherapeuticAbortions_18_04_10_D(messages, Module.ModuleElement.RecordElement[ClassInterfaces.eRecordSettingKey.Get_StudyPeriod],
				Module.Fields["FK11905"].FieldEdit(1));
		}

	}
}
