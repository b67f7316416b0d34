/*
 * Hands edit 18 09 05a to the rule object that DAD_EditMethodFactory picks for the record's fiscal
 * year, passing the record's MSIS_ID and field FK11911.
 */
using System.Runtime.CompilerServices;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
	public class DAD_Breastfeeding_18_09_05_A : cEdit
	{
		public DAD_Breastfeeding_18_09_05_A(IModule module, bool externalOccurrence)
			: base(module, "18 09 05a", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			// If Create returns null for this fiscal year, the ?. call skips the method and its
			// arguments, so nothing is added to messages.
			DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement
				.FiscalYear)?.Breastfeeding_18_09_05_A(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.MSIS_ID],
				Module.Fields["FK11911"].FieldEdit());
		}
	}
}
