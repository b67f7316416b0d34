/*
 * Validates field FK49996 by getting the state methods for the record's fiscal year and including
 * their abstract profile name check, driven by the module's IsProfile flag, in the results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class CJRRH_AbstractProfileName : cState
	{
        public CJRRH_AbstractProfileName(IModule module, bool externalOccurrence)
			: base(module, "FK49996", externalOccurrence)
		{
		}
		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			CJRRH_StateMethodsBase? errorMethods = CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
			stateResults.Include(errorMethods?.AbstractProfileName(Module.ModuleElement.IsProfile));
		}
	}
}
