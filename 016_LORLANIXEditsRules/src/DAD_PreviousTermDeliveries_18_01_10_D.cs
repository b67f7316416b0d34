/*
 * Forwards edit 18 01 10D to the method set chosen by fiscal year, with the Get_StudyPeriod
 * setting and the first FK11902 value.
 */
namespace LORLANIX.EditsRules
{
	/// <summary>
	/// If Entry [MD-4216] or [MD-4217] or [MD-4218], then [MA-4195]=b2000-7500 grms;
	/// </summary>    
	public class DAD_PreviousTermDeliveries_18_01_10_D : cEdit
	{
		public DAD_PreviousTermDeliveries_18_01_10_D(ClassInterfaces.IModule module, bool externalOccurrence = false) : base(module, "18 01 10D", externalOccurrence)
		{
		}
		public override void Validate(int occurrenceNumber, ClassInterfaces.IMessages messages)
		{
			// occurrenceNumber is not forwarded, so every occurrence checks the same first FK11902
			// value.
			DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
				PreviousTermDeliveries_18_01_10_D(messages, Module.ModuleElement.RecordElement[ClassInterfaces.eRecordSettingKey.Get_StudyPeriod],
				Module.Fields["FK11902"].FieldEdit(1));
		}

	}
}
