/*
 * Checks field key FK11818. It uses FK11815's FieldEdit(1) value as the only input to
 * DAD_AlbuminXMatch on the fiscal-year rule set, and passes the result to stateResults.Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class DAD_AlbuminXMatch : cState
	{
		public DAD_AlbuminXMatch(IModule module, bool externalOccurrence) : base(module, "FK11818", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			DAD_StateMethodsBase stateMethods;

			stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			stateResults.Include(stateMethods?.DAD_AlbuminXMatch(Module.Fields["FK11815"].FieldEdit(1)));
		}
	}
}
