namespace LORLANIX.EditsRules
{
	/// <summary>
	/// If Entry [MD-4240] or [MD-4241] or [MD-4242], then Entry [MA-2000] must not equal [MA-10123] through  [MA-10225]
	/// </summary>
	public class DAD_DeliveryTime_18_07_10_F : cEdit
	{
		public DAD_DeliveryTime_18_07_10_F(ClassInterfaces.IModule module, bool externalOccurrence = false) : base(module, "18 07 10F", externalOccurrence)
		{
		}
		public override void Validate(int occurrenceNumber, ClassInterfaces.IMessages messages)
		{
			// Passes the study-period setting and only occurrence 1 of FK11909, so FK11908 is not
			// read here. When no rule set exists, the check is skipped.
			DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
				DeliveryTime_18_07_10_F(messages, Module.ModuleElement.RecordElement[ClassInterfaces.eRecordSettingKey.Get_StudyPeriod],
				Module.Fields["FK11909"].FieldEdit(1));
		}

	}
}
