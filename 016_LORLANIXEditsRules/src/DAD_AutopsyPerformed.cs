/*
 * Checks field key FK12204. It passes the FieldEdit(1) values of FK10306, FK10305 and FK10405 to
 * DAD_AutopsyPerformed on the fiscal-year rule set. DAD_CoronerCase receives the same three inputs
 * in the same order.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class DAD_AutopsyPerformed : cState
	{
		public DAD_AutopsyPerformed(IModule module, bool externalOccurrence) : base(module, "FK12204", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			DAD_StateMethodsBase stateMethods;

			stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			stateResults.Include(stateMethods?.DAD_AutopsyPerformed(
				Module.Fields["FK10306"].FieldEdit(1),
				Module.Fields["FK10305"].FieldEdit(1),
				Module.Fields["FK10405"].FieldEdit(1)
			));
		}
	}
}
