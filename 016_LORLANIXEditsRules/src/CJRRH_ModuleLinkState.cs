/*
 * Validates field FK40004 by getting the state methods for the record's fiscal year and including
 * their ModuleLink result; if no methods are found, null is passed to Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class CJRRH_ModuleLinkState : cState
	{
		public CJRRH_ModuleLinkState(IModule module, bool externalOccurrence)
			: base(module, "FK40004", externalOccurrence)
		{
		}
		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			var errorMethods = CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
			var state = errorMethods?.ModuleLink();
			stateResults.Include(state);
		}
	}
}
