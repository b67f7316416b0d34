/*
 * Checks field key FK11916. DAD_Complication2 on the fiscal-year rule set receives only the
 * ALLOW_REPROD_EDITS record setting, and its result is added to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class DAD_Complication2 : cState
	{
		public DAD_Complication2(IModule module, bool externalOccurrence) : base(module, "FK11916", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			DAD_StateMethodsBase stateMethods;

			stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			stateResults.Include(stateMethods?.DAD_Complication2(
				Module.ModuleElement.RecordElement[eRecordSettingKey.ALLOW_REPROD_EDITS]
			));
		}
	}
}
