/*
 * Hands edit 18 01 04b to the rule object chosen for the record's fiscal year, passing the
 * record's MSIS_ID and field FK11902.
 */
using System.Runtime.CompilerServices;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
	public class DAD_PreviousTermDeliveries_18_01_04_B : cEdit
	{
		public DAD_PreviousTermDeliveries_18_01_04_B(IModule module, bool externalOccurrence)
			: base(module, "18 01 04b", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			// With ?., a fiscal year that Create does not map leaves messages untouched instead of
			// throwing on a null rule object.
			DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement
				.FiscalYear)?.PreviousTermDeliveries_18_01_04_B(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.MSIS_ID],
				Module.Fields["FK11902"].FieldEdit());
		}
	}
}
