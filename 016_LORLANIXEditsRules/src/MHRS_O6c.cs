/*
 * Validate hands the whole module to the fiscal-year handler's O6c relationship check and includes
 * the result; externalOccurrence defaults to false, so callers may leave it out.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules {
	public class MHRS_O6c : cState {
		public MHRS_O6c(IModule module, bool externalOccurrence = false) : base(module, "FK302017", externalOccurrence) {
		}

		public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults) {
		MHRS_StateMethodsBase methodHandler = MHRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
		
		stateResults.Include(methodHandler?.MHRS_O6c_SocialRelationship(Module));

		}
	}
}
