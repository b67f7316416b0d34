/*
 * Forwards edit 18 02 10D to the fiscal-year method set with the record's Get_StudyPeriod setting
 * and the first FK11903 value.
 */
namespace LORLANIX.EditsRules
{
	/// <summary>
	/// If Entry [MD-4220] or [MD-4221] or [MD-4222], then [MA-4196]=b200-&lt;2000 grms; 
	/// </summary>   
	public class DAD_PreviousPreTermDeliveries_18_02_10_D : cEdit
	{
		/// <summary>
		/// externalOccurrence defaults to false, so the edit can be built from a module alone.
		/// </summary>
		public DAD_PreviousPreTermDeliveries_18_02_10_D(ClassInterfaces.IModule module, bool externalOccurrence = false) : base(module, "18 02 10D", externalOccurrence)
		{
		}
		public override void Validate(int occurrenceNumber, ClassInterfaces.IMessages messages)
		{
			DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
				PreviousPreTermDeliveries_18_02_10_D(messages, Module.ModuleElement.RecordElement[ClassInterfaces.eRecordSettingKey.Get_StudyPeriod],
				Module.Fields["FK11903"].FieldEdit(1));
		}

	}
}
