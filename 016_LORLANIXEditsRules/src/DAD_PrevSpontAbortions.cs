/*
 * Checks field key FK11904. DAD_PrevSpontAbortions on the rule set for the record's fiscal year
 * receives the two reproductive record settings and FK11902–FK11907, and its result goes to
 * stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class DAD_PrevSpontAbortions : cState
	{
		public DAD_PrevSpontAbortions(IModule module, bool externalOccurrence) : base(module, "FK11904", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			DAD_StateMethodsBase stateMethods;

			stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			// Arguments are positional: ALLOW_REPROD_EDITS, ADMIT_CATEGORY, then FK11902 to
			// FK11907 in ascending order, the same sequence as the sibling previous-history
			// checks.
			stateResults.Include(stateMethods?.DAD_PrevSpontAbortions(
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
