/*
 * Sets the state of field FK2081002 from the chargeable flag in field FK2080409, using the state
 * methods chosen by the record's fiscal year.
 */
using Med = LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules {

	public class ROI_InvoiceNumber: cState {
		public ROI_InvoiceNumber(Med.IModule module, bool externalOccurrence)
			: base(module, ROI_Field.FK2081002, externalOccurrence)
		{}

		/// <summary>
		/// FK2080409 is read at its first occurrence, regardless of occurrenceNumber.
		/// </summary>
		public override void Validate(int occurrenceNumber, Med.IStateResults stateResults) {
			stateResults.Include(ROI_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ROI_InvoiceNumber(Module.Fields[ROI_Field.FK2080409].FieldEdit(FIRST_OCCURRENCE)));
		} // Validate

	} // ROI_InvoiceNumber

} // LORLANIX.EditsRules
