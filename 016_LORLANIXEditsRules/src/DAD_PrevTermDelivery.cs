/*
 * Checks field key FK11902. It gives DAD_PrevTermDelivery the ALLOW_REPROD_EDITS and
 * ADMIT_CATEGORY record settings plus the FieldEdit(1) values of FK11902 through FK11907, and adds
 * the result to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class DAD_PrevTermDelivery : cState
	{
		public DAD_PrevTermDelivery(IModule module, bool externalOccurrence) : base(module, "FK11902", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			DAD_StateMethodsBase stateMethods;

			stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			// The argument order is positional and matches the FK11903, FK11904 and FK11905
			// checks. Its own key FK11902 is the first field passed.
			stateResults.Include(stateMethods?.DAD_PrevTermDelivery(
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
