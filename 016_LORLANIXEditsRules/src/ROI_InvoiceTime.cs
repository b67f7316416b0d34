/*
 * Sets the state of field FK2081004 from the chargeable flag in field FK2080409, through the
 * fiscal year's state methods.
 */
using Med = LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules {

	public class ROI_InvoiceTime: cState {

		public ROI_InvoiceTime(Med.IModule module, bool externalOccurrence)
			: base(module, ROI_Field.FK2081004, externalOccurrence)
		{}

		/// <summary>
		/// FK2080409 is read at its first occurrence, regardless of occurrenceNumber.
		/// </summary>
		public override void Validate(int occurrenceNumber, Med.IStateResults stateResults) {
			stateResults.Include(ROI_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ROI_InvoiceTime(Module.Fields[ROI_Field.FK2080409].FieldEdit(FIRST_OCCURRENCE)));
		} // Validate

	} // ROI_InvoiceTime

} // LORLANIX.EditsRules
