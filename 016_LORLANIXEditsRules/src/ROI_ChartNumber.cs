/*
 * Sets the state of field FK2080202, which the first name, last name and birth date rules read,
 * with no controlling field of its own.
 */
using Med = LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules {

	public class ROI_ChartNumber: cState {
		public ROI_ChartNumber(Med.IModule module, bool externalOccurrence)
			: base(module, ROI_Field.FK2080202, externalOccurrence) 
		{}

		/// <summary>
		/// If Create yields null, Include receives null.
		/// </summary>
		public override void Validate(int occurrenceNumber, Med.IStateResults stateResults) {
			stateResults.Include(ROI_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ROI_ChartNumber());
		} // Validate

	} // ROI_ChartNumber

} // LORLANIX.EditsRules
