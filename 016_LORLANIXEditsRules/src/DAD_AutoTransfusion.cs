/*
 * Checks field key FK11823. The record's fiscal year selects a DAD_StateMethodsBase, whose
 * DAD_AutoTransfusion method gets the FieldEdit(1) values of FK10014 and FK11802. Its result is
 * added to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class DAD_AutoTransfusion : cState
	{
		public DAD_AutoTransfusion(IModule module, bool externalOccurrence) : base(module, "FK11823", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			DAD_StateMethodsBase stateMethods;

			stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			stateResults.Include(stateMethods?.DAD_AutoTransfusion(
				Module.Fields["FK10014"].FieldEdit(1),
				Module.Fields["FK11802"].FieldEdit(1)
			));
		}
	}
}
