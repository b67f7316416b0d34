/*
 * Checks field key FK11913. It passes only the ALLOW_REPROD_EDITS record setting to
 * DAD_SubsequentOR on the fiscal-year rule set, and adds the outcome to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class DAD_SubsequentOR : cState
	{
		public DAD_SubsequentOR(IModule module, bool externalOccurrence) : base(module, "FK11913", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			DAD_StateMethodsBase stateMethods;

			stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			stateResults.Include(stateMethods?.DAD_SubsequentOR(
				Module.ModuleElement.RecordElement[eRecordSettingKey.ALLOW_REPROD_EDITS]
			));
		}
	}
}
