/*
 * Validates field FK40001 by getting the state methods for the record's fiscal year and including
 * their RecordID result; if no methods are found, null is passed to Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class CJRRH_RecordIDState : cState
	{
		public CJRRH_RecordIDState(IModule module, bool externalOccurrence)
			: base(module, "FK40001", externalOccurrence)
		{
		}
		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			var errorMethods = CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
			var state = errorMethods?.RecordID();
			stateResults.Include(state);
		}
	}
}
