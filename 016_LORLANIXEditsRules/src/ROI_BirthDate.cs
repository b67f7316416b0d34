/*
 * Sets the state of field FK2080205 from field FK2080202, the field that ROI_ChartNumber governs,
 * through the fiscal year's state methods.
 */
using Med = LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules {

	public class ROI_BirthDate: cState {
		public ROI_BirthDate(Med.IModule module, bool externalOccurrence)
			: base (module, ROI_Field.FK2080205, externalOccurrence) 
		{}

		/// <summary>
		/// The patient ID passed on is FK2080202 at its first occurrence.
		/// </summary>
		public override void Validate(int occurrenceNumber, Med.IStateResults stateResults) {
			stateResults.Include(ROI_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ROI_BirthDate(Module.Fields[ROI_Field.FK2080202].FieldEdit(FIRST_OCCURRENCE)));
		} // Validate

	} // ROI_BirthDate

} // LORLANIX.EditsRules
