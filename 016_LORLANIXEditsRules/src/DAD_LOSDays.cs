/*
 * Checks field key FK12702. It calls DAD_LOSDays on the fiscal-year rule set with no field values
 * or record settings, and adds the result to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class DAD_LOSDays : cState
	{
		public DAD_LOSDays(IModule module, bool externalOccurrence) : base(module, "FK12702", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			DAD_StateMethodsBase stateMethods;

			stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			stateResults.Include(stateMethods?.DAD_LOSDays());
		}
	}
}
