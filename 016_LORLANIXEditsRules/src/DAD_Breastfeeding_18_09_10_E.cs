namespace LORLANIX.EditsRules
{
	/// <summary>
	/// If Entry [MD-4248] or [MD-4249] or [MD-4250], then Entry [MA-2000] must equal [MA-10000] through [MA-32359] 
	/// </summary>  
	public class DAD_Breastfeeding_18_09_10_E : cEdit
	{
		public DAD_Breastfeeding_18_09_10_E(ClassInterfaces.IModule module, bool externalOccurrence = false) : base(module, "18 09 10E", externalOccurrence)
		{
		}
		public override void Validate(int occurrenceNumber, ClassInterfaces.IMessages messages)
		{
			// Passes the study-period setting and only occurrence 1 of FK11911. When Create
			// returns null for the fiscal year, no message is added.
			DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
				Breastfeeding_18_09_10_E(messages, Module.ModuleElement.RecordElement[ClassInterfaces.eRecordSettingKey.Get_StudyPeriod],
				 Module.Fields["FK11911"].FieldEdit(1));
		}

	}
}
