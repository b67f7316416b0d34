/*
 * Checks field key FK11905. It passes the two reproductive record settings and FK11902–FK11907 to
 * DAD_PrevTherAbortions on the rule set picked by fiscal year, then includes the outcome.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class DAD_PrevTherAbortions : cState
	{
		public DAD_PrevTherAbortions(IModule module, bool externalOccurrence) : base(module, "FK11905", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			DAD_StateMethodsBase stateMethods;

			stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			// The settings come first, then the fields in ascending key order. The method binds
			// them by position, as the sibling checks do.
			stateResults.Include(stateMethods?.DAD_PrevTherAbortions(
				Module.ModuleElement.RecordElement[eRecordSettingKey.ALLOW_REPROD_EDITS],
				Module.ModuleElement.RecordElement[eRecordSettingKey.ADMIT_CATEGORY],
				Module.Fields["FK11902"].FieldEdit(1),
				Module.Fields["FK11903"].FieldEdit(1),
				Module.Fields["FK11904"].FieldEdit(1),
				Module.Fields["FK11905"].FieldEdit(1),
				Module.Fields["FK11906"].FieldEdit(1),
				Module.Fields["FK11907"].FieldEdit(1)
			));
		}
	}
}
