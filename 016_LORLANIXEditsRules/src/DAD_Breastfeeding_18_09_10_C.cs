/*
 * Hands edit 18 09 10c to the rule object chosen for the record's fiscal year, passing the
 * record's MSIS_ID and field FK11911.
 */
using System.Runtime.CompilerServices;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
	public class DAD_Breastfeeding_18_09_10_C : cEdit
	{
		public DAD_Breastfeeding_18_09_10_C(IModule module, bool externalOccurrence)
			: base(module, "18 09 10c", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			// With ?., a fiscal year that Create does not map leaves messages untouched instead of
			// throwing on a null rule object.
			DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement
				.FiscalYear)?.Breastfeeding_18_09_10_C(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.MSIS_ID],
				Module.Fields["FK11911"].FieldEdit());
		}
	}
}
