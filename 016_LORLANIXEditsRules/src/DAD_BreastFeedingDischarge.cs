/*
 * Checks field key FK11911 without reading any field values. Only the ALLOW_REPROD_EDITS and
 * ADMIT_CATEGORY record settings go to DAD_BreastFeedingDischarge on the rule set picked by fiscal
 * year, and the result goes to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class DAD_BreastFeedingDischarge : cState
	{
		public DAD_BreastFeedingDischarge(IModule module, bool externalOccurrence) : base(module, "FK11911", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			DAD_StateMethodsBase stateMethods;

			stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			stateResults.Include(stateMethods?.DAD_BreastFeedingDischarge(
				Module.ModuleElement.RecordElement[eRecordSettingKey.ALLOW_REPROD_EDITS],
				Module.ModuleElement.RecordElement[eRecordSettingKey.ADMIT_CATEGORY]
			));
		}
	}
}
