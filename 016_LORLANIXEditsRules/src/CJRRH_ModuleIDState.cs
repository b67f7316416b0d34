/*
 * Validates field FK40003 by getting the state methods for the record's fiscal year and including
 * their ModuleID result; if no methods are found, null is passed to Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class CJRRH_ModuleIDState : cState
	{
		public CJRRH_ModuleIDState(IModule module, bool externalOccurrence)
			: base(module, "FK40003", externalOccurrence)
		{
		}
		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			var errorMethods = CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
			var state = errorMethods?.ModuleID();
			stateResults.Include(state);
		}
	}
}
