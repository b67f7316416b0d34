/*
 * Hands edit 18 05 05a to the rule object chosen for the record's fiscal year, passing the
 * record's MSIS_ID and field FK11906.
 */
using System.Runtime.CompilerServices;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
	public class DAD_PreviousLiveBirths_18_05_05_A : cEdit
	{
		public DAD_PreviousLiveBirths_18_05_05_A(IModule module, bool externalOccurrence)
			: base(module, "18 05 05a", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			// With ?., a fiscal year that Create does not map leaves messages untouched instead of
			// throwing on a null rule object.
			DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement
				.FiscalYear)?.PreviousLiveBirths_18_05_05_A(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.MSIS_ID],
				Module.Fields["FK11906"].FieldEdit());
		}
	}
}
