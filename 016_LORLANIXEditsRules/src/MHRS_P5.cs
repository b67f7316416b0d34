/*
 * Validate hands the whole module to the fiscal-year handler's P5 discharged-to check and includes
 * its result in stateResults; with no handler for that year, Include gets null.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules {
	public class MHRS_P5 : cState {
		public MHRS_P5(IModule module, bool externalOccurrence) : base(module, "FK302109", externalOccurrence) {
		}

		public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults) {
		var methodHandler = MHRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
		stateResults.Include(methodHandler?.MHRS_P5_DischargedTo(Module));

		}
	}
}
