/*
 * Validate hands the whole module to the fiscal-year handler's O5 trade-offs check and includes
 * the result; externalOccurrence defaults to false, so callers may leave it out.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules {
	public class MHRS_O5 : cState {
		public MHRS_O5(IModule module, bool externalOccurrence = false) : base(module, "FK302014", externalOccurrence) {
		}

		public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults) {
		MHRS_StateMethodsBase methodHandler = MHRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
		
		stateResults.Include(methodHandler?.MHRS_O5_TradeOffs(Module));

		}
	}
}
