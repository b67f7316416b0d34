/*
 * Hands edit 18 03 05a to the rule object chosen for the record's fiscal year, passing the
 * record's MSIS_ID and field FK11904.
 */
using System.Runtime.CompilerServices;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
	public class DAD_PreviousSpontaneousAbortions_18_03_05_A : cEdit
	{
		public DAD_PreviousSpontaneousAbortions_18_03_05_A(IModule module, bool externalOccurrence)
			: base(module, "18 03 05a", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			// If Create returns null for this fiscal year, the ?. call skips the method and its
			// arguments, so no message is added.
			DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement
				.FiscalYear)?.PreviousSpontaneousAbortions_18_03_05_A(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.MSIS_ID],
				Module.Fields["FK11904"].FieldEdit());
		}
	}
}
