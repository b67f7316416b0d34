/*
 * Checks field key FK11816. It passes the FieldEdit(1) value of FK11815, not of FK11816, to
 * DAD_AlbuminTyped on the rule set chosen by the record's fiscal year, and adds the outcome to
 * stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class DAD_AlbuminTyped : cState
	{
		public DAD_AlbuminTyped(IModule module, bool externalOccurrence) : base(module, "FK11816", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			DAD_StateMethodsBase stateMethods;

			stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			stateResults.Include(stateMethods?.DAD_AlbuminTyped(Module.Fields["FK11815"].FieldEdit(1)));
		}
	}
}
