/*
 * Checks field key FK12206. It hands the FieldEdit(1) value of FK10405 alone to DAD_DeathLessTwoPO
 * on the rule set picked by the record's fiscal year, and includes the outcome.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class DAD_DeathLessTwoPO : cState
	{
		public DAD_DeathLessTwoPO(IModule module, bool externalOccurrence) : base(module, "FK12206", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			DAD_StateMethodsBase stateMethods;

			stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			stateResults.Include(stateMethods?.DAD_DeathLessTwoPO(
				Module.Fields["FK10405"].FieldEdit(1)
			));
		}
	}
}
