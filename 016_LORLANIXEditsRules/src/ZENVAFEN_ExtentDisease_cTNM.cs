/*
 * Validates key FK400313 using the value of another field and adds the fiscal-year state method's
 * result.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class ZENVAFEN_ExtentDisease_cTNM : cState
    {
		public ZENVAFEN_ExtentDisease_cTNM(IModule module, bool externalOccurrence) :
			base(module, "FK400313", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			ZENVAFEN_StateMethodsBase stateMethods = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
			// Unlike the T, N and M checks, this passes FieldEdit(1) of key FK400303 rather than
			// of its own key FK400313; a null state-methods object passes null on.
			stateResults.Include(stateMethods?.ZENVAFEN_ExtentDisease_cTNM(Module.Fields["FK400303"].FieldEdit(1)));
		}
	}
}
