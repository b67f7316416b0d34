namespace LORLANIX.EditsRules
{
	/// <summary>
	/// If Entry [MD-4244] or [MD-4245] or [MD-4246],then Entry [MA-2000] must not equal [MA-10126] through [MA-10149]
	/// </summary>
	public class DAD_DateOfMenses_18_08_10_F : cEdit
	{
		public DAD_DateOfMenses_18_08_10_F(ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "18 08 10F", externalOccurrence)
		{
		}
		public override void Validate(int occurrenceNumber, ClassInterfaces.IMessages messages)
		{
			// Passes the study-period setting and the first occurrence of FK11910. When the fiscal
			// year has no rule set, the ?. makes this check do nothing.
			DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
				DateOfMenses_18_08_10_F(messages, Module.ModuleElement.RecordElement[ClassInterfaces.eRecordSettingKey.Get_StudyPeriod],
				Module.Fields["FK11910"].FieldEdit(1));
		}

	}
}
