/*
 * Hands edit 18 08 05 to the year-specific rule object, passing the record's MSIS_ID and two
 * fields, FK11910 and FK10302.
 */
using System.Runtime.CompilerServices;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
	public class DAD_DateOfMenses_18_08_05 : cEdit
	{
		public DAD_DateOfMenses_18_08_05(IModule module, bool externalOccurrence)
			: base(module, "18 08 05", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			// The arguments bind by position, so FK11910 must stay ahead of FK10302; a null from
			// Create skips the call entirely.
			DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement
				.FiscalYear)?.DateOfMenses_18_08_05(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.MSIS_ID],
				Module.Fields["FK11910"].FieldEdit(), Module.Fields["FK10302"].FieldEdit());
		}
	}
}
