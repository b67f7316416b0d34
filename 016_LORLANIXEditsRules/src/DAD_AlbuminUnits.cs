/*
 * Checks field key FK11817. It reads the FieldEdit(1) value of FK11815 and hands it to
 * DAD_AlbuminUnits on the fiscal-year rule set from DAD_StateMethodFactory, then includes the
 * result in stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class DAD_AlbuminUnits : cState
	{
		public DAD_AlbuminUnits(IModule module, bool externalOccurrence) : base(module, "FK11817", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			DAD_StateMethodsBase stateMethods;

			stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			stateResults.Include(stateMethods?.DAD_AlbuminUnits(Module.Fields["FK11815"].FieldEdit(1)));
		}
	}
}
