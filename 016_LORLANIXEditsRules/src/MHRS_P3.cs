/*
 * Validate hands the whole module to the fiscal-year handler's P3 projected-discharge-time check
 * and includes its result in stateResults; when the factory returns no handler, Include is given
 * null.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules {
	public class MHRS_P3 : cState {
		public MHRS_P3(IModule module, bool externalOccurrence) : base(module, "FK302107", externalOccurrence) {
		}

		public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults) {
		MHRS_StateMethodsBase methodHandler = MHRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
		
		stateResults.Include(methodHandler?.MHRS_P3_ProjectedTimeToPlannedDischarge(Module));

		}
	}
}
