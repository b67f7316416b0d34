/*
 * Hands edit 18 06 16b to the rule object chosen for the record's fiscal year, passing the
 * record's MSIS_ID and field FK11907.
 */
using System.Runtime.CompilerServices;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
	public class DAD_GestationalAge_18_06_16_B : cEdit
	{
		public DAD_GestationalAge_18_06_16_B(IModule module, bool externalOccurrence)
			: base(module, "18 06 16b", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			// If Create returns null for this fiscal year, the ?. call skips the method and its
			// arguments, and no message is reported.
			DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement
				.FiscalYear)?.GestationalAge_18_06_16_B(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.MSIS_ID],
				Module.Fields["FK11907"].FieldEdit());
		}
	}
}
