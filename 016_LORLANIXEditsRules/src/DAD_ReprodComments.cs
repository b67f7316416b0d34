/*
 * Checks field key FK11918. Its sole input is the ALLOW_REPROD_EDITS record setting, passed to
 * DAD_ReprodComments on the fiscal-year rule set; the result is added to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class DAD_ReprodComments : cState
	{
		public DAD_ReprodComments(IModule module, bool externalOccurrence) : base(module, "FK11918", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			DAD_StateMethodsBase stateMethods;

			stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			stateResults.Include(stateMethods?.DAD_ReprodComments(
				Module.ModuleElement.RecordElement[eRecordSettingKey.ALLOW_REPROD_EDITS]
			));
		}
	}
}
