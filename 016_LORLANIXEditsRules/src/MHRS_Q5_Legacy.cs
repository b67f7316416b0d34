/*
 * Validate picks the rule handler matching the record's fiscal year, runs its legacy Q5
 * patient-type check on the module ID, and includes the result in stateResults, which receives
 * null when no handler exists.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules {
	public class MHRS_Q5_Legacy : cState {
		public MHRS_Q5_Legacy(IModule module, bool externalOccurrence) : base(module, "FK302231", externalOccurrence) {
		}

		public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults) {
		MHRS_StateMethodsBase methodHandler = MHRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
		
		stateResults.Include(methodHandler?.MHRS_Q5_PatientType_Legacy(Module.ModuleElement.ModuleID));

		}
	}
}
