/*
 * Validate gets the rule handler for the record's fiscal year, runs its O2f social-relations check
 * on the module ID, and passes the result to stateResults, which receives null when no handler
 * exists.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules {
	public class MHRS_O2f : cState {
		public MHRS_O2f(IModule module, bool externalOccurrence) : base(module, "FK302007", externalOccurrence) {
		}

		public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults) {
			MHRS_StateMethodsBase methodHandler = MHRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
			stateResults.Include(methodHandler?.MHRS_O2f_SocialRelations(Module.ModuleElement.ModuleID));

		}
	}
}
