/*
 * Checks field key FK11819 with the same inputs as the FK11815 check. It passes the
 * COMPARETO_1DIAG record setting and seventeen FieldEdit(1) values to DAD_OtherBlood on the rule
 * set picked by the record's fiscal year, then includes the result.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class DAD_OtherBlood : cState
	{
		public DAD_OtherBlood(IModule module, bool externalOccurrence) : base(module, "FK11819", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			DAD_StateMethodsBase stateMethods;

			stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			// Arguments bind by position, so keep this order, including FK11836 after FK11848. The
			// list matches DAD_Albumin's, and the two should be changed together.
			stateResults.Include(stateMethods?.DAD_OtherBlood(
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
