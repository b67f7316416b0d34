/*
 * Hands edit 18 09 05b to the rule object chosen for the record's fiscal year, passing the
 * record's MSIS_ID and field FK11911.
 */
using System.Runtime.CompilerServices;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
	public class DAD_Breastfeeding_18_09_05_B : cEdit
	{
		public DAD_Breastfeeding_18_09_05_B(IModule module, bool externalOccurrence)
			: base(module, "18 09 05b", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			// A null from Create means no rule exists for that year; the ?. call then skips the
			// whole invocation and FK11911 is never looked up.
			DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement
				.FiscalYear)?.Breastfeeding_18_09_05_B(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.MSIS_ID],
				Module.Fields["FK11911"].FieldEdit());
		}
	}
}
