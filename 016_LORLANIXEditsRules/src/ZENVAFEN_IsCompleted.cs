/*
 * Validates completion from the profile element HospitalIDCancerStatus, passed with the
 * fiscal-year state methods rather than read from a module field.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class ZENVAFEN_IsCompleted : cState
    {
		public ZENVAFEN_IsCompleted(IModule module, bool externalOccurrence) :
			base(module, "FK400320", externalOccurrence)
		{

		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			ZENVAFEN_StateMethodsBase stateMethods = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
			// The status comes from the core controller's profile, so this result can change
			// without any field in the record changing.
			stateResults.Include(stateMethods?.ZENVAFEN_IsCompleted(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.HospitalIDCancerStatus)));
		}
	}
}
