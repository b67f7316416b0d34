/*
 * Hands edit 18 05 10d to the rule object chosen for the record's fiscal year, passing the
 * record's MSIS_ID and field FK11906.
 */
using System.Runtime.CompilerServices;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
	public class DAD_PreviousLiveBirths_18_05_10_D : cEdit
	{
		public DAD_PreviousLiveBirths_18_05_10_D(IModule module, bool externalOccurrence)
			: base(module, "18 05 10d", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			// When Create yields null, the ?. call skips both the method and its arguments, so no
			// message is added.
			DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement
				.FiscalYear)?.PreviousLiveBirths_18_05_10_D(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.MSIS_ID],
				Module.Fields["FK11906"].FieldEdit());
		}
	}
}
