/*
 * Sets the state of field FK2080207 from the fiscal year's state methods alone; no other field is
 * read.
 */
using Med = LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules {

	public class ROI_AgeNumber: cState {
		public ROI_AgeNumber(Med.IModule module, bool externalOccurrence)
			: base(module, ROI_Field.FK2080207, externalOccurrence)
		{}

		/// <summary>
		/// When Create gives null, the ?. operator passes null to Include.
		/// </summary>
		public override void Validate(int occurrenceNumber, Med.IStateResults stateResults) {
			stateResults.Include(ROI_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ROI_AgeNumber());
		} // Validate

	} // ROI_AgeNumber

} // LORLANIX.EditsRules
