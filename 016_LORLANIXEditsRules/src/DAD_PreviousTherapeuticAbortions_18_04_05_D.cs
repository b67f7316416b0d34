/*
 * Hands edit 18 04 05d to the year-specific rule object, passing the record's MSIS_ID, the checked
 * field FK11905 and fields FK11902, FK11903, FK11904 and FK11907.
 */
using System.Runtime.CompilerServices;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
	public class DAD_PreviousTherapeuticAbortions_18_04_05_D : cEdit
	{
		public DAD_PreviousTherapeuticAbortions_18_04_05_D(IModule module, bool externalOccurrence)
			: base(module, "18 04 05d", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			// The arguments bind by position, so FK11905 leads and the other four follow in
			// ascending key order; a null from Create skips the call and its lookups.
			DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement
				.FiscalYear)?.PreviousTherapeuticAbortions_18_04_05_D(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.MSIS_ID],
				Module.Fields["FK11905"].FieldEdit(), Module.Fields["FK11902"].FieldEdit(), Module.Fields["FK11903"].FieldEdit(),
				Module.Fields["FK11904"].FieldEdit(), Module.Fields["FK11907"].FieldEdit());
		}
	}
}
