/*
 * Hands edit 18 08 16 to the year-specific rule object, passing the record's MSIS_ID with fields
 * FK11910 and FK11907.
 */
using System.Runtime.CompilerServices;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
	public class DAD_DateOfMenses_18_08_16 : cEdit
	{
		public DAD_DateOfMenses_18_08_16(IModule module, bool externalOccurrence)
			: base(module, "18 08 16", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			// The arguments bind by position, so FK11910 comes before FK11907; a null from Create
			// skips the call and its field lookups.
			DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement
				.FiscalYear)?.DateOfMenses_18_08_16(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.MSIS_ID],
				Module.Fields["FK11910"].FieldEdit(), Module.Fields["FK11907"].FieldEdit());
		}
	}
}
