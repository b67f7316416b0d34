/*
 * Sets the state of field FK2080206 from the fiscal year's state methods alone; no other field is
 * read.
 */
using Med = LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules {

	public class ROI_AgeCode: cState {
		public ROI_AgeCode(Med.IModule module, bool externalOccurrence)
			: base(module, ROI_Field.FK2080206, externalOccurrence) 
		{}

		/// <summary>
		/// When Create gives null, the ?. operator passes null to Include.
		/// </summary>
		public override void Validate(int occurrenceNumber, Med.IStateResults stateResults) {
			stateResults.Include(ROI_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ROI_AgeCode());
		} // Validate

	} // ROI_AgeCode

} // LORLANIX.EditsRules
