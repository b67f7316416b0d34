/*
 * Checks field key FK12207. It passes only FK10405's FieldEdit(1) value to DAD_DeathTwoTenPO on
 * the fiscal-year rule set, then adds the result to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class DAD_DeathTwoTenPO : cState
	{
		public DAD_DeathTwoTenPO(IModule module, bool externalOccurrence) : base(module, "FK12207", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			DAD_StateMethodsBase stateMethods;

			stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			stateResults.Include(stateMethods?.DAD_DeathTwoTenPO(
				Module.Fields["FK10405"].FieldEdit(1)
			));
		}
	}
}
