/*
 * Checks field key FK11914. DAD_Sterilization on the rule set for the record's fiscal year
 * receives only the ALLOW_REPROD_EDITS record setting, and its result is included in stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class DAD_Sterilization : cState
	{
		public DAD_Sterilization(IModule module, bool externalOccurrence) : base(module, "FK11914", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			DAD_StateMethodsBase stateMethods;

			stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			stateResults.Include(stateMethods?.DAD_Sterilization(
				Module.ModuleElement.RecordElement[eRecordSettingKey.ALLOW_REPROD_EDITS]
			));
		}
	}
}
