/*
 * Checks field key FK11906. DAD_PrevLiveBirths on the fiscal-year rule set gets the
 * ALLOW_REPROD_EDITS and ADMIT_CATEGORY record settings, then the FieldEdit(1) values of FK11902
 * through FK11906.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class DAD_PrevLiveBirths : cState
	{
		public DAD_PrevLiveBirths(IModule module, bool externalOccurrence) : base(module, "FK11906", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			DAD_StateMethodsBase stateMethods;

			stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			// Unlike the FK11902–FK11905 checks, FK11907 is not passed here, so this list ends at
			// FK11906.
			stateResults.Include(stateMethods?.DAD_PrevLiveBirths(
				Module.ModuleElement.RecordElement[eRecordSettingKey.ALLOW_REPROD_EDITS],
				Module.ModuleElement.RecordElement[eRecordSettingKey.ADMIT_CATEGORY],
				Module.Fields["FK11902"].FieldEdit(1),
				Module.Fields["FK11903"].FieldEdit(1),
				Module.Fields["FK11904"].FieldEdit(1),
				Module.Fields["FK11905"].FieldEdit(1),
				Module.Fields["FK11906"].FieldEdit(1)
			));
		}
	}
}
