/*
 * Validate hands the whole module to the fiscal-year handler's Q1p provisional-diagnosis check and
 * includes its result in stateResults; when the factory returns no handler, Include is given null.
 */
using System.IO;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules {
	public class MHRS_Q1p : cState {
		public MHRS_Q1p(IModule module, bool externalOccurrence) : base(module, "FK302216", externalOccurrence) {
		}

		public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults) {
		MHRS_StateMethodsBase methodHandler = MHRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
		stateResults.Include(methodHandler?.MHRS_Q1p_DSM5Provisional(Module));

		}
	}
}
