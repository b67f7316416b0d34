/*
 * Validates key FK400315 by adding the fiscal-year ZENVAFEN_ExtentDisease_cN result to the state
 * results.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class ZENVAFEN_ExtentDisease_cN : cState
    {
		public ZENVAFEN_ExtentDisease_cN(IModule module, bool externalOccurrence) :
			base(module, "FK400315", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			// For fiscal years 1 to 2013 the factory returns null, so the ?. call hands null to
			// Include.
			ZENVAFEN_StateMethodsBase stateMethods = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
			stateResults.Include(stateMethods?.ZENVAFEN_ExtentDisease_cN());
		}
	}
}
