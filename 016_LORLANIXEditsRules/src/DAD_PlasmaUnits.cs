/*
 * Checks field key FK11813. It hands FK11811's FieldEdit(1) value to DAD_PlasmaUnits on the rule
 * set chosen by fiscal year, and includes the result in stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class DAD_PlasmaUnits : cState
	{
		public DAD_PlasmaUnits(IModule module, bool externalOccurrence) : base(module, "FK11813", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			DAD_StateMethodsBase stateMethods;

			stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			stateResults.Include(stateMethods?.DAD_PlasmaUnits(Module.Fields["FK11811"].FieldEdit(1)));
		}
	}
}
