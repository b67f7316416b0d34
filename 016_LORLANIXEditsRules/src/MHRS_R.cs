/*
 * Declares three rules, each passing its own rule code to the cState base and looking up the
 * handler for the record's fiscal year. MHRS_MedOccCount and MHRS_MedOccurrence add nothing to
 * stateResults from their Validate methods; only MHRS_X70 runs a check.
 */
using System.IO;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules {
	public class MHRS_MedOccCount : cState {
		public MHRS_MedOccCount(IModule module, bool externalOccurrence) : base(module, "FK302351", externalOccurrence) {
		}

		public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults) {
			MHRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
		}
	}
	public class MHRS_MedOccurrence : cState {
		public MHRS_MedOccurrence(IModule module, bool externalOccurrence) : base(module, "FK302352", externalOccurrence) {
		}

		public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults) {
			MHRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
		}
	}
	
	public class MHRS_X70 : cState {
		public MHRS_X70(IModule module, bool externalOccurrence) : base(module, "FK302353", externalOccurrence) {
		}

		public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
		{
			// The handler gets stateResults and the occurrence number, so it records results
			// itself for the occurrence being validated; with no handler for the fiscal year, the
			// whole call is skipped.
			MHRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.MHRS_X70_DrugIdentificationNumber(
				Module, stateResults, occurrenceNumber);
		}
	}
}
