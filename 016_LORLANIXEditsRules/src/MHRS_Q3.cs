/*
 * Validate hands the whole module to the fiscal-year handler's Q3 intellectual-disability check
 * and includes the result; externalOccurrence defaults to false, so callers may leave it out.
 */
using System.IO;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules {
	public class MHRS_Q3 : cState {
		public MHRS_Q3(IModule module, bool externalOccurrence = false) : base(module, "FK302229", externalOccurrence) {
		}

		public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults) {
		MHRS_StateMethodsBase methodHandler = MHRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
		stateResults.Include(methodHandler?.MHRS_Q3_IntellectualDisability(Module));

		}
	}
}
