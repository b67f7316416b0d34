/*
 * Validates key FK400317 from that field's own value and adds the fiscal-year state method's
 * result.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class ZENVAFEN_ExtentDisease_pTNM : cState
    {
		public ZENVAFEN_ExtentDisease_pTNM(IModule module, bool externalOccurrence) :
			base(module, "FK400317", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			ZENVAFEN_StateMethodsBase stateMethods = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
			// Reads FieldEdit(1) of its own key FK400317, unlike cTNM, which reads a separate
			// chapter key; a null state-methods object passes null on.
			stateResults.Include(stateMethods?.ZENVAFEN_ExtentDisease_pTNM(Module.Fields["FK400317"].FieldEdit(1)));
		}
	}
}
