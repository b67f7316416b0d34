namespace LORLANIX.EditsRules
{
	/// <summary>
	/// If Entry [MD-4224] or [MD-4225] or [MD-4226], then [MA-4197]=c20-24, d25-29, c30-34, or d35
	/// </summary>  
	public class DAD_PreviousSpontaneousAbortions_18_03_10_D : cEdit
	{
		public DAD_PreviousSpontaneousAbortions_18_03_10_D(ClassInterfaces.IModule module, bool externalOccurrence = false) : base(module, "18 03 10D", externalOccurrence)
		{
		}
		public override void Validate(int occurrenceNumber, ClassInterfaces.IMessages messages)
		{
			// Passes the study-period setting and only occurrence 1 of FK11904. When the fiscal
			// year has no rule set, the ?. skips the check.
			DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
				PreviousSpontaneousAbortions_18_03_10_D(messages, Module.ModuleElement.RecordElement[ClassInterfaces.eRecordSettingKey.Get_StudyPeriod],
				Module.Fields["FK11904"].FieldEdit(1));
		}

	}
}
