/*
 * Validate picks the rule handler matching the record's fiscal year, runs its R1
 * prescribed-medications check on the module ID, and includes the result in stateResults, which
 * receives null when no handler exists.
 */
using System.IO;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules {
	public class MHRS_R1 : cState {
		public MHRS_R1(IModule module, bool externalOccurrence) : base(module, "FK302301", externalOccurrence) {
		}

		public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults) {
		MHRS_StateMethodsBase methodHandler = MHRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
		
		stateResults.Include(methodHandler?.MHRS_R1_PrescribedMedications(Module.ModuleElement.ModuleID));

		}
	}
}
