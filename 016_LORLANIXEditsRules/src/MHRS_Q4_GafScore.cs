/*
 * Holds two rules that each get the fiscal-year handler and include one check result keyed by
 * module ID: MHRS_Q4_GafScore runs the GAF-score check, and MHRS_Q4_Current_Patient_Type runs the
 * current-patient-type check. When the factory returns no handler, Include is given null.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules {
	public class MHRS_Q4_GafScore : cState {
		public MHRS_Q4_GafScore(IModule module, bool externalOccurrence = false) : base(module, "FK302230", externalOccurrence) {
		}

		public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults) {
		MHRS_StateMethodsBase methodHandler = MHRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
		
		stateResults.Include(methodHandler?.MHRS_Q4_GAFScore(Module.ModuleElement.ModuleID));

		}
	}
	
	/// <summary>
	/// Unlike MHRS_Q4_GafScore, this constructor has no default for externalOccurrence, so every
	/// caller must pass it explicitly.
	/// </summary>
	public class MHRS_Q4_Current_Patient_Type : cState {
		public MHRS_Q4_Current_Patient_Type(IModule module, bool externalOccurrence) : base(module, "FK302260", externalOccurrence) {
		}

		public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults) {
		MHRS_StateMethodsBase methodHandler = MHRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
		
		stateResults.Include(methodHandler?.MHRS_Q4_Current_Patient_Type(Module.ModuleElement.ModuleID));

		}
	}
}
