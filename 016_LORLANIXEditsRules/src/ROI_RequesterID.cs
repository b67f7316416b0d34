/*
 * Sets the state of field FK2080302 from the fiscal year's state methods alone, with no
 * controlling field read.
 */
using Med = LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules {

	public class ROI_RequesterID: cState {
		public ROI_RequesterID(Med.IModule module, bool externalOccurrence)
			: base (module, ROI_Field.FK2080302, externalOccurrence) 
		{}

		/// <summary>
		/// If Create yields null, Include receives null.
		/// </summary>
		public override void Validate(int occurrenceNumber, Med.IStateResults stateResults) {
			stateResults.Include(ROI_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ROI_RequesterID());
		} // Validate
		
	} // ROI_RequesterID

} // LORLANIX.EditsRules
