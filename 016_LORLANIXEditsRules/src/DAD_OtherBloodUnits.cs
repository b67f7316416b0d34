/*
 * Checks field key FK11821. It reads the FieldEdit(1) value of FK11819 and gives it to
 * DAD_OtherBloodUnits on the rule set for the record's fiscal year, then includes the result.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class DAD_OtherBloodUnits : cState
	{
		public DAD_OtherBloodUnits(IModule module, bool externalOccurrence) : base(module, "FK11821", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			DAD_StateMethodsBase stateMethods;

			stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			stateResults.Include(stateMethods?.DAD_OtherBloodUnits(Module.Fields["FK11819"].FieldEdit(1)));
		}
	}
}
