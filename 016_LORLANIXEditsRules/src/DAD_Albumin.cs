/*
 * Runs the rule for field key FK11815. Validate gets a DAD_StateMethodsBase for the record's
 * fiscal year from DAD_StateMethodFactory. It passes the COMPARETO_1DIAG record setting and the
 * FieldEdit(1) values of seventeen fields to DAD_Albumin, then adds the result to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class DAD_Albumin : cState
	{
		public DAD_Albumin(IModule module, bool externalOccurrence) : base(module, "FK11815", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			DAD_StateMethodsBase stateMethods;

			stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			// Arguments bind by position, so keep this order, including FK11836 after FK11848. If
			// the factory returns null, ?. skips the call and Include receives null.
			stateResults.Include(stateMethods?.DAD_Albumin(
				Module.ModuleElement.RecordElement[eRecordSettingKey.COMPARETO_1DIAG],
				Module.Fields["FK10014"].FieldEdit(1),
				Module.Fields["FK10305"].FieldEdit(1),
				Module.Fields["FK11802"].FieldEdit(1),
				Module.Fields["FK11803"].FieldEdit(1),
				Module.Fields["FK11807"].FieldEdit(1),
				Module.Fields["FK11811"].FieldEdit(1),
				Module.Fields["FK11815"].FieldEdit(1),
				Module.Fields["FK11819"].FieldEdit(1),
				Module.Fields["FK11824"].FieldEdit(1),
				Module.Fields["FK11828"].FieldEdit(1),
				Module.Fields["FK11832"].FieldEdit(1),
				Module.Fields["FK11840"].FieldEdit(1),
				Module.Fields["FK11844"].FieldEdit(1),
				Module.Fields["FK11848"].FieldEdit(1),
				Module.Fields["FK11836"].FieldEdit(1),
				Module.Fields["FK11852"].FieldEdit(1),
				Module.Fields["FK11856"].FieldEdit(1)
			));
		}
	}
}
