/*
 * Hands edit 18 08 01 to the rule object chosen for the record's fiscal year, passing the record's
 * MSIS_ID and field FK11910.
 */
using System.Runtime.CompilerServices;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
	public class DAD_DateOfMenses_18_08_01 : cEdit
	{
		public DAD_DateOfMenses_18_08_01(IModule module, bool externalOccurrence)
			: base(module, "18 08 01", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			// When Create yields null, the ?. call skips both the method and its arguments, so no
			// message is reported.
			DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement
				.FiscalYear)?.DateOfMenses_18_08_01(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.MSIS_ID],
				Module.Fields["FK11910"].FieldEdit());
		}
	}
}
