/*
 * Hands edit 18 07 05b to the rule object chosen for the record's fiscal year, passing the
 * record's MSIS_ID and field FK11909.
 */
using System.Runtime.CompilerServices;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
	public class DAD_DeliveryTime_18_07_05 : cEdit
	{
		public DAD_DeliveryTime_18_07_05(IModule module, bool externalOccurrence)
			: base(module, "18 07 05b", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			// If Create returns null for this fiscal year, the ?. call skips the method and its
			// arguments, so nothing is reported.
			DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement
				.FiscalYear)?.DeliveryTime_18_07_05(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.MSIS_ID],
				Module.Fields["FK11909"].FieldEdit());
		}
	}
}
