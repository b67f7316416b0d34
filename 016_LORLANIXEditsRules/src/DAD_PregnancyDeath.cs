/*
 * Checks field key FK12211. It sends only FK10405's FieldEdit(1) value to DAD_PregnancyDeath on
 * the rule set for the record's fiscal year, and adds the result to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class DAD_PregnancyDeath : cState
	{
		public DAD_PregnancyDeath(IModule module, bool externalOccurrence) : base(module, "FK12211", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			DAD_StateMethodsBase stateMethods;

			stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			stateResults.Include(stateMethods?.DAD_PregnancyDeath(
				Module.Fields["FK10405"].FieldEdit(1)
			));
		}
	}
}
