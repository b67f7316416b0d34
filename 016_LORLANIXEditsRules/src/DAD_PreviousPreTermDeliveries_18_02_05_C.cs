/*
 * Hands edit 18 02 05c to the rule object chosen for the record's fiscal year, passing the
 * record's MSIS_ID and field FK11903.
 */
using System.Runtime.CompilerServices;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
	public class DAD_PreviousPreTermDeliveries_18_02_05_C : cEdit
	{
		public DAD_PreviousPreTermDeliveries_18_02_05_C(IModule module, bool externalOccurrence)
			: base(module, "18 02 05c", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			// A null rule object from Create short-circuits the ?. call, so no field is looked up
			// and messages stay unchanged.
			DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement
				.FiscalYear)?.PreviousPreTermDeliveries_18_02_05_C(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.MSIS_ID],
				Module.Fields["FK11903"].FieldEdit());
		}
	}
}
