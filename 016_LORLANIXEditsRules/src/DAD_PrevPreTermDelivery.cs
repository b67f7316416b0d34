/*
 * Checks field key FK11903. It passes the ALLOW_REPROD_EDITS and ADMIT_CATEGORY record settings
 * and the FieldEdit(1) values of FK11902 through FK11907 to DAD_PrevPreTermDelivery on the
 * fiscal-year rule set, then includes the result.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class DAD_PrevPreTermDelivery : cState
	{
		public DAD_PrevPreTermDelivery(IModule module, bool externalOccurrence) : base(module, "FK11903", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			DAD_StateMethodsBase stateMethods;

			stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			// Arguments bind by position. This order of two settings followed by FK11902–FK11907
			// is shared with the FK11902, FK11904 and FK11905 checks.
			stateResults.Include(stateMethods?.DAD_PrevPreTermDelivery(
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
