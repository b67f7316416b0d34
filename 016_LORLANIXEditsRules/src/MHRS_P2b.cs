/*
 * Validate hands the whole module to the fiscal-year handler's P2b discharge-readiness check and
 * includes the result; externalOccurrence defaults to false, so callers may leave it out.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules {
	public class MHRS_P2b : cState {
		public MHRS_P2b(IModule module, bool externalOccurrence = false) : base(module, "FK302106", externalOccurrence) {
		}

		public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults) {
		MHRS_StateMethodsBase methodHandler = MHRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
		
		stateResults.Include(methodHandler?.MHRS_P2b_DischargeReadiness(Module));

		}
	}
}
