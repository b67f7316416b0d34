/*
 * Checks field key FK11917. DAD_Complication3 on the rule set for the record's fiscal year gets
 * the ALLOW_REPROD_EDITS record setting as its sole argument, and its result goes into
 * stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class DAD_Complication3 : cState
	{
		public DAD_Complication3(IModule module, bool externalOccurrence) : base(module, "FK11917", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			DAD_StateMethodsBase stateMethods;

			stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			stateResults.Include(stateMethods?.DAD_Complication3(
				Module.ModuleElement.RecordElement[eRecordSettingKey.ALLOW_REPROD_EDITS]
			));
		}
	}
}
