/*
 * Hands edit 18 03 05c to the rule object chosen for the record's fiscal year, passing the
 * record's MSIS_ID and field FK11904.
 */
using System.Runtime.CompilerServices;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
	public class DAD_PreviousSpontaneousAbortions_18_03_05_C : cEdit
	{
		public DAD_PreviousSpontaneousAbortions_18_03_05_C(IModule module, bool externalOccurrence)
			: base(module, "18 03 05c", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			// With ?., a fiscal year that Create does not map leaves messages untouched instead of
			// throwing on a null rule object.
			DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement
				.FiscalYear)?.PreviousSpontaneousAbortions_18_03_05_C(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.MSIS_ID],
				Module.Fields["FK11904"].FieldEdit());
		}
	}
}
