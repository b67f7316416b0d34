/*
 * Sets the state of field FK2081003 from the chargeable flag in field FK2080409, through the
 * fiscal year's state methods.
 */
using Med = LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules {

	public class ROI_InvoiceDate: cState {
		public ROI_InvoiceDate(Med.IModule module, bool externalOccurrence)
			: base(module, ROI_Field.FK2081003, externalOccurrence)
		{}

		/// <summary>
		/// FK2080409 is read at its first occurrence, regardless of occurrenceNumber.
		/// </summary>
		public override void Validate(int occurrenceNumber, Med.IStateResults stateResults) {
			stateResults.Include(ROI_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ROI_InvoiceDate(Module.Fields[ROI_Field.FK2080409].FieldEdit(FIRST_OCCURRENCE)));
		} // Validate

	} // ROI_InvoiceDate

} // LORLANIX.EditsRules
