/*
 * Checks field key FK12209. It passes FK10405's FieldEdit(1) value alone to DAD_DeathAfterAdmit.
 * Several states here read just FK10405 and differ only in which rule method they call.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class DAD_DeathAfterAdmit : cState
	{
		public DAD_DeathAfterAdmit(IModule module, bool externalOccurrence) : base(module, "FK12209", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			DAD_StateMethodsBase stateMethods;

			stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			stateResults.Include(stateMethods?.DAD_DeathAfterAdmit(
				Module.Fields["FK10405"].FieldEdit(1)
			));
		}
	}
}
