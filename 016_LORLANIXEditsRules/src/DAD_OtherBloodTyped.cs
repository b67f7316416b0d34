/*
 * Checks field key FK11820. It passes FK11819's FieldEdit(1) value, not its own key's, to
 * DAD_OtherBloodTyped on the fiscal-year rule set, and adds the outcome to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class DAD_OtherBloodTyped : cState
	{
		public DAD_OtherBloodTyped(IModule module, bool externalOccurrence) : base(module, "FK11820", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			DAD_StateMethodsBase stateMethods;

			stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			stateResults.Include(stateMethods?.DAD_OtherBloodTyped(Module.Fields["FK11819"].FieldEdit(1)));
		}
	}
}
