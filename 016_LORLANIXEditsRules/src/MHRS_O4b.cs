/*
 * Validate hands the whole module to the fiscal-year handler's O4b check and includes its result
 * in stateResults; when the factory returns no handler, Include is given null instead.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules {
	public class MHRS_O4b : cState {
		public MHRS_O4b(IModule module, bool externalOccurrence = false) : base(module, "FK302011", externalOccurrence) {
		}

		public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults) {
		MHRS_StateMethodsBase methodHandler = MHRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
		
		stateResults.Include(methodHandler?.MHRS_O4b_RiskUnemploymentDisruptedEducation(Module));

		}
	}
}
