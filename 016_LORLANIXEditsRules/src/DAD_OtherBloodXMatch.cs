/*
 * Checks field key FK11822. It uses FK11819's FieldEdit(1) value as the only argument to
 * DAD_OtherBloodXMatch on the fiscal-year rule set, and passes the result to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class DAD_OtherBloodXMatch : cState
	{
		public DAD_OtherBloodXMatch(IModule module, bool externalOccurrence) : base(module, "FK11822", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			DAD_StateMethodsBase stateMethods;

			stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			stateResults.Include(stateMethods?.DAD_OtherBloodXMatch(Module.Fields["FK11819"].FieldEdit(1)));
		}
	}
}
