/*
 * Checks field key FK11814. It passes FK11811's FieldEdit(1) value, not its own key's, to
 * DAD_PlasmaXMatch on the fiscal-year rule set, and includes the outcome.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class DAD_PlasmaXMatch : cState
	{
		public DAD_PlasmaXMatch(IModule module, bool externalOccurrence) : base(module, "FK11814", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			DAD_StateMethodsBase stateMethods;

			stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			stateResults.Include(stateMethods?.DAD_PlasmaXMatch(Module.Fields["FK11811"].FieldEdit(1)));
		}
	}
}
