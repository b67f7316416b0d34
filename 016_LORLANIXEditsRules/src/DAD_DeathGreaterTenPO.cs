/*
 * Checks field key FK12208. It gives only the FieldEdit(1) value of FK10405 to
 * DAD_DeathGreaterTenPO on the rule set chosen by fiscal year, and includes the result in
 * stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class DAD_DeathGreaterTenPO : cState
	{
		public DAD_DeathGreaterTenPO(IModule module, bool externalOccurrence) : base(module, "FK12208", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			DAD_StateMethodsBase stateMethods;

			stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			stateResults.Include(stateMethods?.DAD_DeathGreaterTenPO(
				Module.Fields["FK10405"].FieldEdit(1)
			));
		}
	}
}
