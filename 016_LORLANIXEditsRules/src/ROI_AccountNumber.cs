/*
 * Sets the state of field FK2081006 from the chargeable flag in field FK2080409, using the state
 * methods chosen by the record's fiscal year.
 */
using Med = LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules {

	public class ROI_AccountNumber: cState {
		public ROI_AccountNumber(Med.IModule module, bool externalOccurrence)
			: base(module, ROI_Field.FK2081006, externalOccurrence) 
		{}

		/// <summary>
		/// The flag is always read at its first occurrence, whatever occurrenceNumber holds.
		/// </summary>
		public override void Validate(int occurrenceNumber, Med.IStateResults stateResults) {
			stateResults.Include(ROI_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ROI_AccountNumber(Module.Fields[ROI_Field.FK2080409].FieldEdit(FIRST_OCCURRENCE)));
		} // Validate

	} // ROI_AccountNumber

} // LORLANIX.EditsRules
