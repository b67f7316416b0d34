/*
 * Hands edit 18 02 04a to the rule object chosen for the record's fiscal year, passing the
 * record's MSIS_ID and field FK11903.
 */
using System.Runtime.CompilerServices;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
	public class DAD_PreviousPreTermDeliveries_18_02_04_A : cEdit
	{
		public DAD_PreviousPreTermDeliveries_18_02_04_A(IModule module, bool externalOccurrence)
			: base(module, "18 02 04a", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			// If Create returns null for this fiscal year, the ?. call skips the method and its
			// arguments, so nothing is added to messages.
			DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement
				.FiscalYear)?.PreviousPreTermDeliveries_18_02_04_A(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.MSIS_ID],
				Module.Fields["FK11903"].FieldEdit());
		}
	}
}
