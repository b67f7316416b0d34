/*
 * Hands edit 18 08 10c to the rule object chosen for the record's fiscal year, passing the
 * record's MSIS_ID and field FK11910.
 */
using System.Runtime.CompilerServices;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
	public class DAD_DateOfMenses_18_08_10_C : cEdit
	{
		public DAD_DateOfMenses_18_08_10_C(IModule module, bool externalOccurrence)
			: base(module, "18 08 10c", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			// If Create returns null for this fiscal year, the ?. call skips the method and its
			// arguments, and no message is added.
			DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement
				.FiscalYear)?.DateOfMenses_18_08_10_C(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.MSIS_ID],
				Module.Fields["FK11910"].FieldEdit());
		}
	}
}
