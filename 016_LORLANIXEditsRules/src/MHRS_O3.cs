/*
 * Validate hands the whole module to the fiscal-year handler's O3 employment-status check and
 * includes the result; externalOccurrence defaults to false, so callers may leave it out.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules {
	public class MHRS_O3 : cState {
		public MHRS_O3(IModule module, bool externalOccurrence = false) : base(module, "FK302009", externalOccurrence) {
		}

		public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults) {
		MHRS_StateMethodsBase methodHandler = MHRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
		
		stateResults.Include(methodHandler?.MHRS_O3_EmploymentStatus(this.Module));

		}
	}
}
