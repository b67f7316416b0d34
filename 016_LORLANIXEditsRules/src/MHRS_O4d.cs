/*
 * Validate hands the whole module to the fiscal-year handler's O4d check and includes its result
 * in stateResults; when the factory returns no handler, Include is given null instead.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules {
	public class MHRS_O4d : cState {
		public MHRS_O4d(IModule module, bool externalOccurrence = false) : base(module, "FK302013", externalOccurrence) {
		}

		public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults) {
		MHRS_StateMethodsBase methodHandler = MHRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
		
		stateResults.Include(methodHandler?.MHRS_O4d_RiskUnemploymentDisruptedEducation(Module));

		}
	}
}
