/*
 * Hands edit 18 08 10d to the rule object chosen for the record's fiscal year, passing the
 * record's MSIS_ID and field FK11910.
 */
using System.Runtime.CompilerServices;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
	public class DAD_DateOfMenses_18_08_10_D : cEdit
	{
		public DAD_DateOfMenses_18_08_10_D(IModule module, bool externalOccurrence)
			: base(module, "18 08 10d", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			// A null rule object from Create short-circuits the ?. call, so FK11910 is not looked
			// up and messages stay unchanged.
			DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement
				.FiscalYear)?.DateOfMenses_18_08_10_D(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.MSIS_ID],
				Module.Fields["FK11910"].FieldEdit());
		}
	}
}
