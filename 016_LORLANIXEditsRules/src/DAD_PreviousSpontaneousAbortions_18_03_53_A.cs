/*
 * Hands edit 18 03 53a to the rule object chosen for the record's fiscal year, passing the
 * record's MSIS_ID and field FK11904.
 */
using System.Runtime.CompilerServices;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
	public class DAD_PreviousSpontaneousAbortions_18_03_53_A : cEdit
	{
		public DAD_PreviousSpontaneousAbortions_18_03_53_A(IModule module, bool externalOccurrence)
			: base(module, "18 03 53a", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			// When Create yields null, the ?. call skips both the method and its arguments, so
			// FK11904 is never read and no message is added.
			DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement
				.FiscalYear)?.PreviousSpontaneousAbortions_18_03_53_A(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.MSIS_ID],
				Module.Fields["FK11904"].FieldEdit());
		}
	}
}
