/*
 * Checks field key FK12203. DAD_DeathInSCU receives the FieldEdit(1) values of FK10405 and
 * FK11403, in that order, from the fiscal-year rule set, and its result goes to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class DAD_DeathInSCU : cState
	{
		public DAD_DeathInSCU(IModule module, bool externalOccurrence) : base(module, "FK12203", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			DAD_StateMethodsBase stateMethods;

			stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			stateResults.Include(stateMethods?.DAD_DeathInSCU(
				Module.Fields["FK10405"].FieldEdit(1),
				Module.Fields["FK11403"].FieldEdit(1)
			));
		}
	}
}
