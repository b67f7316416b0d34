/*
 * Validate hands the whole module to the fiscal-year handler's Q1b provisional-diagnosis check and
 * includes its result in stateResults; when the factory returns no handler, Include is given null.
 */
using System.IO;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules {
	public class MHRS_Q1b : cState {
		public MHRS_Q1b(IModule module, bool externalOccurrence) : base(module, "FK302202", externalOccurrence) {
		}

		public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults) {
		MHRS_StateMethodsBase methodHandler = MHRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
		
		stateResults.Include(methodHandler?.MHRS_Q1b_DSM5Provisional(Module));

		}
	}
}
