/*
 * Checks field key FK11915. Its only input is the ALLOW_REPROD_EDITS record setting, which is
 * passed to DAD_Complication1 on the fiscal-year rule set; the result is added to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class DAD_Complication1 : cState
	{
		public DAD_Complication1(IModule module, bool externalOccurrence) : base(module, "FK11915", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			DAD_StateMethodsBase stateMethods;

			stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			stateResults.Include(stateMethods?.DAD_Complication1(
				Module.ModuleElement.RecordElement[eRecordSettingKey.ALLOW_REPROD_EDITS]
			));
		}
	}
}
