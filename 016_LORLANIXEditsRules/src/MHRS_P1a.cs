/*
 * Validate gets the rule handler for the record's fiscal year, runs its P1a social-supports check
 * on the module ID, and passes the result to stateResults, which receives null when no handler
 * exists.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules {
	public class MHRS_P1a : cState {
		public MHRS_P1a(IModule module, bool externalOccurrence) : base(module, "FK302101", externalOccurrence) {
		}

		public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults) {
		MHRS_StateMethodsBase methodHandler = MHRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
		
		stateResults.Include(methodHandler?.MHRS_P1a_AvailableSocialSupports(Module.ModuleElement.ModuleID));

		}
	}
}
