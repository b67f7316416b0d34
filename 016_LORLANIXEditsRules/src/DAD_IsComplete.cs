/*
 * Checks field key FK12603. It passes FK12602's FieldEdit(1) value to DAD_IsComplete on the rule
 * set chosen by fiscal year, and includes the outcome in stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class DAD_IsComplete : cState
	{
		public DAD_IsComplete(IModule module, bool externalOccurrence) : base(module, "FK12603", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			DAD_StateMethodsBase stateMethods;

			stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			stateResults.Include(stateMethods?.DAD_IsComplete(
				Module.Fields["FK12602"].FieldEdit(1)
			));
		}
	}
}
