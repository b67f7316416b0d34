/*
 * Validates key FK400319 by adding the fiscal-year ZENVAFEN_ExtentDisease_pN result to the state
 * results.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class ZENVAFEN_ExtentDisease_pN : cState
    {
		public ZENVAFEN_ExtentDisease_pN(IModule module, bool externalOccurrence) :
			base(module, "FK400319", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			// For fiscal years 1 to 2013 the factory returns null, so the ?. call hands null to
			// Include.
			ZENVAFEN_StateMethodsBase stateMethods = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
			stateResults.Include(stateMethods?.ZENVAFEN_ExtentDisease_pN());
		}
	}
}
