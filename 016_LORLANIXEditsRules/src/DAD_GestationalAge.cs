/*
 * Checks field key FK11907. The record's fiscal year chooses both the rule set from
 * DAD_StateMethodFactory and which DAD_GestationalAge overload is called. Both calls pass the two
 * reproductive record settings and FK11902–FK11905 and FK11907.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class DAD_GestationalAge : cState
	{
		public DAD_GestationalAge(IModule module, bool externalOccurrence) : base(module, "FK11907", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			DAD_StateMethodsBase stateMethods;

			stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			// A fiscal year of 2021 takes the first branch with seven arguments. A fiscal year of
			// 2022 or later takes the else branch, which also passes FK11104 through FieldEdits().
			// The factory runs before this test, so both branches use the same rule set.
			if (Module.ModuleElement.RecordElement.FiscalYear < 2022)
			{
				stateResults.Include(stateMethods?.DAD_GestationalAge(
					Module.ModuleElement.RecordElement[eRecordSettingKey.ALLOW_REPROD_EDITS],
					Module.ModuleElement.RecordElement[eRecordSettingKey.ADMIT_CATEGORY],
					Module.Fields["FK11902"].FieldEdit(1),
					Module.Fields["FK11903"].FieldEdit(1),
					Module.Fields["FK11904"].FieldEdit(1),
					Module.Fields["FK11905"].FieldEdit(1),
					Module.Fields["FK11907"].FieldEdit(1)
				));
			}
			else
			{
				stateResults.Include(stateMethods?.DAD_GestationalAge(
					Module.ModuleElement.RecordElement[eRecordSettingKey.ALLOW_REPROD_EDITS],
					Module.ModuleElement.RecordElement[eRecordSettingKey.ADMIT_CATEGORY],
					Module.Fields["FK11902"].FieldEdit(1),
					Module.Fields["FK11903"].FieldEdit(1),
					Module.Fields["FK11904"].FieldEdit(1),
					Module.Fields["FK11905"].FieldEdit(1),
					Module.Fields["FK11907"].FieldEdit(1),
					Module.Fields["FK11104"].FieldEdits()
				));
			}
		}
	}
}
