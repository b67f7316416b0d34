/*
 * Checks field key FK12205. It sends the FieldEdit(1) values of FK10306, FK10305 and FK10405 to
 * DAD_CoronerCase on the fiscal-year rule set. These are the same inputs DAD_AutopsyPerformed
 * uses.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class DAD_CoronerCase : cState
	{
		public DAD_CoronerCase(IModule module, bool externalOccurrence) : base(module, "FK12205", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			DAD_StateMethodsBase stateMethods;

			stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			stateResults.Include(stateMethods?.DAD_CoronerCase(
				Module.Fields["FK10306"].FieldEdit(1),
				Module.Fields["FK10305"].FieldEdit(1),
				Module.Fields["FK10405"].FieldEdit(1)
			));
		}
	}
}
