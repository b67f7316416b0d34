/*
 * Hands edit 18 05 51a to the rule object chosen for the record's fiscal year, passing the
 * record's MSIS_ID and field FK11906.
 */
using System.Runtime.CompilerServices;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
	public class DAD_PreviousLiveBirths_18_05_51_A : cEdit
	{
		public DAD_PreviousLiveBirths_18_05_51_A(IModule module, bool externalOccurrence)
			: base(module, "18 05 51a", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			// A null rule object from Create short-circuits the ?. call, so FK11906 is not looked
			// up and messages stay unchanged.
			DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement
				.FiscalYear)?.PreviousLiveBirths_18_05_51_A(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.MSIS_ID],
				Module.Fields["FK11906"].FieldEdit());
		}
	}
}
