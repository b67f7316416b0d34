/*
 * Checks field key FK11910. DAD_LastMensesDate on the fiscal-year rule set receives the
 * ALLOW_REPROD_EDITS record setting followed by the FieldEdit(1) value of FK11907, and its result
 * goes to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class DAD_LastMensesDate : cState
	{
		public DAD_LastMensesDate(IModule module, bool externalOccurrence) : base(module, "FK11910", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			DAD_StateMethodsBase stateMethods;

			stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			stateResults.Include(stateMethods?.DAD_LastMensesDate(
				Module.ModuleElement.RecordElement[eRecordSettingKey.ALLOW_REPROD_EDITS],
				Module.Fields["FK11907"].FieldEdit(1)
			));
		}
	}
}
