/*
 * Hands edit 18 07 10d to the rule object chosen for the record's fiscal year, passing the
 * record's MSIS_ID and field FK11909.
 */
using System.Runtime.CompilerServices;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
	public class DAD_DeliveryTime_18_07_10_D : cEdit
	{
		public DAD_DeliveryTime_18_07_10_D(IModule module, bool externalOccurrence)
			: base(module, "18 07 10d", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			// With ?., a fiscal year that Create does not map leaves messages untouched instead of
			// throwing on a null rule object.
			DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement
				.FiscalYear)?.DeliveryTime_18_07_10_D(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.MSIS_ID],
				Module.Fields["FK11909"].FieldEdit());
		}
	}
}
