/*
 * Hands edit 18 01 05a to the rule object chosen for the record's fiscal year, passing the
 * record's MSIS_ID and field FK11902.
 */
using System.Runtime.CompilerServices;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
	public class DAD_PreviousTermDeliveries_18_01_05_A : cEdit
	{
		public DAD_PreviousTermDeliveries_18_01_05_A(IModule module, bool externalOccurrence)
			: base(module, "18 01 05a", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			// When Create yields null, the ?. call skips both the method and its arguments, so
			// FK11902 is never read.
			DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement
				.FiscalYear)?.PreviousTermDeliveries_18_01_05_A(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.MSIS_ID],
				Module.Fields["FK11902"].FieldEdit());
		}
	}
}
