/*
 * Checks field key FK11912. Its only input is the ALLOW_REPROD_EDITS record setting, passed to
 * DAD_InitialOR on the fiscal-year rule set; the result is added to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class DAD_InitialOR : cState
	{
		public DAD_InitialOR(IModule module, bool externalOccurrence) : base(module, "FK11912", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			DAD_StateMethodsBase stateMethods;

			stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			stateResults.Include(stateMethods?.DAD_InitialOR(
				Module.ModuleElement.RecordElement[eRecordSettingKey.ALLOW_REPROD_EDITS]
			));
		}
	}
}
