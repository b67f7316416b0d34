/*
 * Checks field key FK12202. DAD_DeathInOR on the fiscal-year rule set receives the FieldEdit(1)
 * values of FK10405 and FK11309, in that order, and its result is added to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class DAD_DeathInOR : cState
	{
		public DAD_DeathInOR(IModule module, bool externalOccurrence) : base(module, "FK12202", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			DAD_StateMethodsBase stateMethods;

			stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			stateResults.Include(stateMethods?.DAD_DeathInOR(
				Module.Fields["FK10405"].FieldEdit(1),
				Module.Fields["FK11309"].FieldEdit(1)
			));
		}
	}
}
