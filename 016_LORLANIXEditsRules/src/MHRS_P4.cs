/*
 * Validate hands the whole module to the fiscal-year handler's P4 care-needs check and includes
 * its result in stateResults; when the factory returns no handler, Include is given null instead.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules {
	public class MHRS_P4 : cState {
		public MHRS_P4(IModule module, bool externalOccurrence = false) : base(module, "FK302108", externalOccurrence) {
		}

		public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults) {
			MHRS_StateMethodsBase methodHandler = MHRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
			stateResults.Include(methodHandler?.MHRS_P4_OverallChangeInCareNeeds(Module));;

		}
	}
}
