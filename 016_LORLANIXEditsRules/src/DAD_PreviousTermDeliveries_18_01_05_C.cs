/*
 * Hands edit 18 01 05c to the rule object chosen for the record's fiscal year, passing the
 * record's MSIS_ID and field FK11902.
 */
using System.Runtime.CompilerServices;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
	public class DAD_PreviousTermDeliveries_18_01_05_C : cEdit
	{
		public DAD_PreviousTermDeliveries_18_01_05_C(IModule module, bool externalOccurrence)
			: base(module, "18 01 05c", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			// A null rule object from Create short-circuits the ?. call, so no field is looked up
			// and no message is added.
			DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement
				.FiscalYear)?.PreviousTermDeliveries_18_01_05_C(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.MSIS_ID],
				Module.Fields["FK11902"].FieldEdit());
		}
	}
}
