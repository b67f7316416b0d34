/*
 * Hands edit 18 02 04b to the rule object chosen for the record's fiscal year, passing the
 * record's MSIS_ID and field FK11903.
 */
using System.Runtime.CompilerServices;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
	public class DAD_PreviousPreTermDeliveries_18_02_04_B : cEdit
	{
		public DAD_PreviousPreTermDeliveries_18_02_04_B(IModule module, bool externalOccurrence)
			: base(module, "18 02 04b", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			// With ?., a fiscal year that Create does not map leaves messages untouched instead of
			// throwing on a null rule object.
			DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement
				.FiscalYear)?.PreviousPreTermDeliveries_18_02_04_B(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.MSIS_ID],
				Module.Fields["FK11903"].FieldEdit());
		}
	}
}
