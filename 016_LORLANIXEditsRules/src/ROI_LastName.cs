/*
 * Sets the state of field FK2080203 from the patient ID in field FK2080202, through the fiscal
 * year's state methods.
 */
using Med = LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules {

	public class ROI_LastName: cState {
		public ROI_LastName(Med.IModule module, bool externalOccurrence)
			: base(module, ROI_Field.FK2080203, externalOccurrence) 
		{}

		/// <summary>
		/// Only the first occurrence of FK2080202 is read, whatever occurrenceNumber holds.
		/// </summary>
		public override void Validate(int occurrenceNumber, Med.IStateResults stateResults) {
			stateResults.Include(ROI_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ROI_LastName(Module.Fields[ROI_Field.FK2080202].FieldEdit(FIRST_OCCURRENCE)));
		} // Validate

	} // ROI_LastName

} // LORLANIX.EditsRules
